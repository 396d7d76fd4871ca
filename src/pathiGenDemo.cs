/// <summary>
/// Keeps a road of randomly chosen pieces ahead of the player, each spawned at the POINT roadEnd
/// marker. LateUpdate adds one piece per frame while the live count is at or below
/// maxActiveTilesStatic and the tile total is not reached. Cleanup scripts lower activeTileCount as
/// tiles leave. Once gameData.maxTiles is set, it places endPath once and stops generating.
/// </summary>
[System.Serializable]
public class pathiGenDemo : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] pathPieces;
	public UnityEngine.GameObject endPath;
	private UnityEngine.GameObject selectedPath;
	private int arrayIndex;
	[System.NonSerialized]
	public static int activeTileCount;
	private bool generateTiles;
	
	public pathiGenDemo()
	{
	}
	
	public virtual void Start()
	{
		generateTiles = true;
		activeTileCount = 1;
		gameData.tileCount = 1;
	}
	
	public virtual void LateUpdate()
	{
		if (generateTiles)
		{
			// With maxActiveTilesStatic 5, spawning continues until 6 tiles are live.
			if ((!gameData.maxTiles && (activeTileCount <= gameData.maxActiveTilesStatic)))
			{
				GeneratePath();
			}
			if (gameData.maxTiles)
			{
				GeneratePathEnd();
				generateTiles = false;
			}
		}
	}
	
	public virtual void GeneratePath()
	{
		UnityEngine.GameObject generator = UnityEngine.GameObject.Find("POINT roadEnd");
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("POINT roadEnd"));
		selectedPath = pathPieces[UnityEngine.Random.Range(0, pathPieces.Length)];
		UnityEngine.Object.Instantiate(selectedPath, generator.transform.position, generator.transform.rotation);
		activeTileCount++;
		gameData.tileCount++;
	}
	
	public virtual void GeneratePathEnd()
	{
		UnityEngine.GameObject generator = UnityEngine.GameObject.Find("POINT roadEnd");
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("POINT roadEnd"));
		UnityEngine.Object.Instantiate(endPath, generator.transform.position, generator.transform.rotation);
	}
	
	public virtual void Main()
	{
	}
	
}
