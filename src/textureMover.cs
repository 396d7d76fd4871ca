/// <summary>
/// Scrolls the second material's main texture vertically, setting its y offset to elapsed time
/// times movementSpeed.
/// </summary>
[System.Serializable]
public class textureMover : UnityEngine.MonoBehaviour
{
	public float movementSpeed;
	
	public textureMover()
	{
		movementSpeed = 1;
	}
	
	public virtual void Update()
	{
		// At speed 1, the offset is 2 after 2 seconds.
		float newOffset = (UnityEngine.Time.time * movementSpeed);
		UnityEngine.Vector2 offset = this.GetComponent<UnityEngine.Renderer>().materials[1].mainTextureOffset;
		offset.y = newOffset;
		this.GetComponent<UnityEngine.Renderer>().materials[1].mainTextureOffset = offset;
	}
	
	public virtual void Main()
	{
	}
	
}
