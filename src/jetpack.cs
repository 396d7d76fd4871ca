/// <summary>
/// Moves this object vertically each frame. Holding Jump raises y by boostHeight; otherwise y drops
/// by gravity while it is above 0.105. y is then clamped to the range 0.105 to 0.66.
/// </summary>
[System.Serializable]
public class jetpack : UnityEngine.MonoBehaviour
{
	public float boostHeight;
	public float gravity;
	
	public jetpack()
	{
	}
	
	public virtual void Update()
	{
		if (UnityEngine.Input.GetButton("Jump"))
		{
			float boost = (this.gameObject.transform.position.y + boostHeight);
			UnityEngine.Vector3 position = this.gameObject.transform.position;
			position.y = boost;
			this.gameObject.transform.position = position;
		}
		else if ((this.gameObject.transform.position.y > 0.105f))
		{
			float gravityFall = (this.gameObject.transform.position.y - gravity);
			UnityEngine.Vector3 position = this.gameObject.transform.position;
			position.y = gravityFall;
			this.gameObject.transform.position = position;
		}
		// The clamps run after the move, so a boost or fall that overshoots is pulled back in the
		// same frame; e.g. y 0.64 plus a boost of 0.05 ends at 0.66.
		if ((this.gameObject.transform.position.y < 0.105f))
		{
			float fallMin = 0.105f;
			UnityEngine.Vector3 position = this.gameObject.transform.position;
			position.y = fallMin;
			this.gameObject.transform.position = position;
		}
		if ((this.gameObject.transform.position.y > 0.66f))
		{
			float fallMax = 0.66f;
			UnityEngine.Vector3 position = this.gameObject.transform.position;
			position.y = fallMax;
			this.gameObject.transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
