/// <summary>
/// Spawns path pieces on a timer at the marker object named POINT roadEnd, with PathStyle choosing
/// how each piece is picked: in array order, weighted by pathPieceFrequency, or uniformly at
/// random. Start sums the weights once, then waits newPathTime seconds before each piece. It stops
/// after pathPieceLimit pieces, or never if the limit is 0. Each GeneratePath reads the current
/// marker's position and rotation, then destroys that marker.
/// </summary>
[System.Serializable]
public enum PathStyle
{
	useArrayOrder,
	usePathPieceFrequency,
	useRandomFromArray,
}

[System.Serializable]
public class pathiGen : UnityEngine.MonoBehaviour
{
	public PathStyle pathStyle;
	public UnityEngine.GameObject[] pathPieces;
	public float[] pathPieceFrequency;
	private float totalFreq;
	public int pathPieceLimit;
	public float newPathTime;
	private UnityEngine.GameObject selectedPath;
	private int arrayIndex;
	
	public pathiGen()
	{
	}
	
	public virtual  System.Collections.IEnumerator Start()
	{
		if ((pathStyle == PathStyle.usePathPieceFrequency))
		{
			for ( int i = 0; i < pathPieceFrequency.Length; i++ )
			{
				totalFreq += pathPieceFrequency[i];
			}
		}
		int piecesBuilt = 0;
		// A limit of 0 means endless generation. Otherwise the loop builds limit pieces.
		if ((pathPieceLimit != 0))
		{
			while ((piecesBuilt < pathPieceLimit))
			{
				yield return new UnityEngine.WaitForSeconds(newPathTime);
				GeneratePath();
				piecesBuilt++;
			}
		}
		else
		{
			while (true)
			{
				yield return new UnityEngine.WaitForSeconds(newPathTime);
				GeneratePath();
			}
		}
	}
	
	public virtual void GeneratePath()
	{
		UnityEngine.GameObject generator = UnityEngine.GameObject.Find("POINT roadEnd");
		// Destroy takes effect at the end of the frame, so generator stays usable for the
		// Instantiate below.
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("POINT roadEnd"));
		int pickedIndex = -1;
		float randomStepper;
		int i;
		if ((pathStyle == PathStyle.usePathPieceFrequency))
		{
			// With weights {1, 3}, totalFreq is 4; a roll of 2.5 passes piece 0 (2.5 > 1), becomes
			// 1.5, and picks piece 1.
			randomStepper = UnityEngine.Random.Range(0f, totalFreq);
			for ( i = 0; i < pathPieceFrequency.Length; i++ )
			{
				if ((randomStepper <= pathPieceFrequency[i]))
				{
					pickedIndex = i;
					break;
				}
				randomStepper -= pathPieceFrequency[i];
			}
			// If no weight absorbs the roll, the last piece is used.
			if ((pickedIndex == -1))
			{
				pickedIndex = (pathPieceFrequency.Length - 1);
			}
			selectedPath = pathPieces[pickedIndex];
		}
		else if ((pathStyle == PathStyle.useRandomFromArray))
		{
			selectedPath = pathPieces[UnityEngine.Random.Range(0, pathPieces.Length)];
		}
		else if ((pathStyle == PathStyle.useArrayOrder))
		{
			if ((arrayIndex >= pathPieces.Length))
			{
				arrayIndex = 0;
			}
			if ((arrayIndex < pathPieces.Length))
			{
				selectedPath = pathPieces[arrayIndex];
				arrayIndex++;
			}
		}
		UnityEngine.Object.Instantiate(selectedPath, generator.transform.position, generator.transform.rotation);
	}
	
	public virtual void Main()
	{
	}
	
}
