[System.Serializable]
public class acceleration : UnityEngine.MonoBehaviour
{
	public float speedMin;
	public float speedMax;
	public float accelerateTime;
	[System.NonSerialized]
	public static float currentSpeed;
	private float accelTimePassed;
	private float decelTimePassed;
	
	public acceleration()
	{
		speedMax = 1;
	}
	
	static acceleration()
	{
	}
	
	public virtual void FixedUpdate()
	{
		// Acceleration runs only until the finish line is crossed; after that the level speed
		// decays toward zero.
		if (!gameData.finishLineCrossed)
		{
			Accelerate();
		}
		if ((UnityEngine.Input.GetAxis("Fire3") != 0))
		{
			Decelerate();
		}
		if (gameData.finishLineCrossed)
		{
			if ((gameData.levelSpeed < 0.01f))
			{
			}
			else
			{
				gameData.levelSpeed -= UnityEngine.Time.deltaTime;
				currentSpeed = 0;
			}
		}
	}
	
	public virtual void Accelerate()
	{
		// Decel time is matched to the speed reached, so a press eases down from it.
		decelTimePassed = UnityEngine.Mathf.Max(0, (accelerateTime - accelTimePassed));
		accelTimePassed += UnityEngine.Time.deltaTime;
		// Speed eases from speedMin to the level's max over accelerateTime seconds; e.g.
		// accelerateTime 4 and 2 s elapsed gives the midpoint. Lerp clamps, so it holds at max
		// after that.
		currentSpeed = UnityEngine.Mathf.Lerp(speedMin, gameData.levelSpeedMaxStatic, (accelTimePassed / accelerateTime));
	}
	
	public virtual void Decelerate()
	{
		decelTimePassed += UnityEngine.Time.deltaTime;
		// Accel time is matched to the speed reached, so a release eases up from it.
		accelTimePassed = UnityEngine.Mathf.Max(0, (accelerateTime - decelTimePassed));
		currentSpeed = UnityEngine.Mathf.Lerp(gameData.levelSpeedMaxStatic, speedMin, (decelTimePassed / accelerateTime));
	}
	
	public virtual void Main()
	{
	}
	
}
