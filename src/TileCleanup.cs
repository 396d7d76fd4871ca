[System.Serializable]
public class TileCleanup : UnityEngine.MonoBehaviour
{
	
	public TileCleanup()
	{
	}
	
	public virtual void FixedUpdate()
	{
		// Tiles past x = 3 have scrolled behind the player. The live count drops so the generator
		// can spawn more.
		if ((this.transform.position.x > 3))
		{
			pathiGenDemo.activeTileCount--;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
