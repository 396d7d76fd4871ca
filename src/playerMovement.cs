/// <summary>
/// Moves the rigidbody on x and z from the Horizontal and Vertical inputs and banks it around z.
/// Both are scaled by gameData.playerVelocityMultiplier, so steering weakens as the level slows.
/// </summary>
[System.Serializable]
public class playerMovement : UnityEngine.MonoBehaviour
{
	public float horizontalSpeed;
	public float verticalSpeed;
	public float tilt;
	public UnityEngine.GameObject theCamera;
	
	public playerMovement()
	{
	}
	
	public virtual void Update()
	{
		// hAxis stays 0 when Horizontal is not held, which sets the tilt to zero.
		float hAxis = 0;
		if (UnityEngine.Input.GetButton("Horizontal"))
		{
			hAxis = UnityEngine.Input.GetAxis("Horizontal");
			this.GetComponent<UnityEngine.Rigidbody>().MovePosition((this.GetComponent<UnityEngine.Rigidbody>().position + new UnityEngine.Vector3((((hAxis * horizontalSpeed) * gameData.playerVelocityMultiplier) * UnityEngine.Time.deltaTime), 0, 0)));
		}
		float vAxis;
		if (UnityEngine.Input.GetButton("Vertical"))
		{
			vAxis = UnityEngine.Input.GetAxis("Vertical");
			this.GetComponent<UnityEngine.Rigidbody>().MovePosition((this.GetComponent<UnityEngine.Rigidbody>().position + new UnityEngine.Vector3(0, 0, (((vAxis * verticalSpeed) * gameData.playerVelocityMultiplier) * UnityEngine.Time.deltaTime))));
		}
		// For example, hAxis 1, multiplier 0.5 and tilt 20 give -10 degrees.
		float newTilt = (((hAxis * gameData.playerVelocityMultiplier) * -1) * tilt);
		UnityEngine.Vector3 angles = this.transform.eulerAngles;
		angles.z = newTilt;
		this.transform.eulerAngles = angles;
	}
	
	public virtual void Main()
	{
	}
	
}
