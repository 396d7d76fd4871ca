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
		bool nonButtonControl = true;
		// Acceleration runs only until the finish line is crossed; after that the level speed
		// decays toward zero.
		if ((gameData.finishLineCrossed != nonButtonControl))
		{
			Accelerate();
		}
		if ((UnityEngine.Input.GetAxis("Fire3") != 0))
		{
			Decelerate();
		}
		if ((gameData.finishLineCrossed == nonButtonControl))
		{
			if ((gameData.levelSpeed < 0.01f))
			{
			}
			else
			{
				float newSpeed;
				newSpeed = default(float);
				gameData.levelSpeed -= UnityEngine.Time.deltaTime;
				currentSpeed = (newSpeed / 5);
			}
		}
	}
	
	public virtual void Accelerate()
	{
		accelTimePassed += UnityEngine.Time.deltaTime;
		// Speed eases from speedMin to the level's max over accelerateTime seconds; e.g.
		// accelerateTime 4 and 2 s elapsed gives the midpoint. Lerp clamps, so it holds at max
		// after that.
		currentSpeed = UnityEngine.Mathf.Lerp(speedMin, gameData.levelSpeedMaxStatic, (accelTimePassed / accelerateTime));
	}
	
	public virtual void Decelerate()
	{
		decelTimePassed += UnityEngine.Time.deltaTime;
		// Decel time is never reset, so a second press resumes from where the last ramp stopped.
		currentSpeed = UnityEngine.Mathf.Lerp(gameData.levelSpeedMaxStatic, speedMin, (decelTimePassed / accelerateTime));
	}
	
	public virtual void Main()
	{
	}
	
}
