/// <summary>
/// Each frame, turns this object so its forward axis points at the FollowObj transform.
/// </summary>
[System.Serializable]
public class FollowCamera : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform FollowObj;
	
	public FollowCamera()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.LookAt(FollowObj);
	}
	
	public virtual void Main()
	{
	}
	
}
