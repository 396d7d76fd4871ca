/// <summary>
/// Holds run-wide state in static fields that other scripts read, and drives level speed and the
/// on-screen readouts. Awake copies the inspector limits into statics and clears the finish and
/// tile flags. Until the finish, each Update adds distance, mirrors acceleration.currentSpeed as a
/// negative levelSpeed, flags when the tile total is reached and scales player velocity. After the
/// finish, a one-time coroutine eases levelSpeed to zero. OnGUI writes speed, tile count and
/// distance into three named text objects.
/// </summary>
[System.Serializable]
public class gameData : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static float levelSpeed;
	public float levelSpeedMin;
	public float levelSpeedMax;
	[System.NonSerialized]
	public static float levelSpeedMaxStatic;
	[System.NonSerialized]
	public static float playerVelocityMultiplier;
	[System.NonSerialized]
	public static int tileCount;
	public int totalTileCount;
	public int maxActiveTiles;
	[System.NonSerialized]
	public static int maxActiveTilesStatic;
	[System.NonSerialized]
	public static bool maxTiles;
	[System.NonSerialized]
	public static float distanceTravelled;
	[System.NonSerialized]
	public static float distanceRound;
	[System.NonSerialized]
	public static string distanceMeterText;
	public UnityEngine.Color textColour;
	[System.NonSerialized]
	public static bool finishLineCrossed;
	public float decelRate;
	public float decelTime;
	private bool slowDownStarted;
	
	static gameData()
	{
	}
	
	public virtual void Awake()
	{
		maxTiles = false;
		levelSpeedMaxStatic = levelSpeedMax;
		maxActiveTilesStatic = maxActiveTiles;
		finishLineCrossed = false;
	}
	
	public virtual void Update()
	{
		// levelSpeed is negative while moving, so negating it makes distance grow.
		distanceTravelled += ((-1 * levelSpeed) * UnityEngine.Time.deltaTime);
		// Rounds distanceTravelled times 100, then divides by 10: 1.234 becomes 123, then 12.3.
		distanceRound = (UnityEngine.Mathf.Round((distanceTravelled * 100f)) / 10);
		if (!finishLineCrossed)
		{
			levelSpeed = (-1 * acceleration.currentSpeed);
			// A totalTileCount of 0 or less never sets maxTiles here, so the tile total is never
			// reached.
			if (((totalTileCount > 0) && (tileCount >= totalTileCount)))
			{
				maxTiles = true;
			}
			// Gives levelSpeed's share of levelSpeedMax as a positive number, e.g. -3 against a
			// max of 6 gives 0.5.
			playerVelocityMultiplier = (-1 * (levelSpeed / levelSpeedMax));
		}
		else if ((finishLineCrossed && !slowDownStarted))
		{
			// The slow-down starts once, on the first frame after the finish.
			slowDownStarted = true;
			StartCoroutine_Auto(SlowDownStop());
		}
	}
	
	public virtual  System.Collections.IEnumerator SlowDownStop()
	{
		float timeLeft = decelTime;
		float startSpeed = levelSpeed;
		while ((timeLeft > 0))
		{
			// The interpolation factor grows from 0 to 1 over decelTime seconds, easing speed from
			// the speed at the finish to zero.
			levelSpeed = UnityEngine.Mathf.Lerp(startSpeed, 0, ((decelTime - timeLeft) / decelTime));
			yield return null;
			timeLeft -= UnityEngine.Time.deltaTime;
		}
		// Pins speed at exactly zero once the loop ends.
		levelSpeed = 0;
	}
	
	public virtual void OnGUI()
	{
		UnityEngine.GameObject playerVelocity = UnityEngine.GameObject.Find("GUI-playerVelocity");
		playerVelocity.GetComponent<UnityEngine.GUIText>().text = ("Level Speed: " + (-1 * levelSpeed));
		playerVelocity.GetComponent<UnityEngine.GUIText>().material.color = textColour;
		UnityEngine.GameObject tileCounter = UnityEngine.GameObject.Find("GUI-tileCount");
		tileCounter.GetComponent<UnityEngine.GUIText>().text = ((("Tile Count: " + tileCount) + " / ") + totalTileCount);
		tileCounter.GetComponent<UnityEngine.GUIText>().material.color = textColour;
		UnityEngine.GameObject distanceTravel = UnityEngine.GameObject.Find("GUI-distanceTravelled");
		distanceTravel.GetComponent<UnityEngine.GUIText>().text = (("Distance Travelled: " + distanceRound) + "m");
		distanceTravel.GetComponent<UnityEngine.GUIText>().material.color = textColour;
	}
	
	public virtual void Main()
	{
	}
	
}
