/// <summary>
/// Moves this object on each enabled axis to follow a target. The x value is the target's x scaled
/// by swayMultiplier, y is the target's y plus yOffset, and z is the target's z plus cameraOffset;
/// other coordinates are kept.
/// </summary>
[System.Serializable]
public class cameraSway : UnityEngine.MonoBehaviour
{
	public bool useX;
	public UnityEngine.GameObject xTarget;
	public float swayMultiplier;
	public bool useY;
	public UnityEngine.GameObject yTarget;
	public float yOffset;
	public bool useZ;
	public UnityEngine.GameObject zTarget;
	public float cameraOffset;
	
	public cameraSway()
	{
	}
	
	public virtual void Update()
	{
		if (useX)
		{
			// With swayMultiplier 0.5, a target at x = 2 puts this object at x = 1.
			float newXPosition = (xTarget.transform.position.x * swayMultiplier);
			UnityEngine.Vector3 position = this.transform.position;
			position.x = newXPosition;
			this.transform.position = position;
		}
		if (useY)
		{
			float newYPosition = (yTarget.transform.position.y + yOffset);
			UnityEngine.Vector3 position = this.transform.position;
			position.y = newYPosition;
			this.transform.position = position;
		}
		if (useZ)
		{
			float newZPosition = (zTarget.transform.position.z + cameraOffset);
			UnityEngine.Vector3 position = this.transform.position;
			position.z = newZPosition;
			this.transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
