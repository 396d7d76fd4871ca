[System.Serializable]
public class TileCleanup : UnityEngine.MonoBehaviour
{
	
	public TileCleanup()
	{
	}
	
	public virtual void FixedUpdate()
	{
		// Tiles past x = 3 have scrolled behind the player. The live count drops so the generator
		// can spawn more. The destroy waits for the frame's end, so the script stops here to count
		// the tile once.
		if ((this.transform.position.x > 3))
		{
			pathiGenDemo.activeTileCount--;
			UnityEngine.Object.Destroy(this.gameObject);
			this.enabled = false;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
