/// <summary>
/// Destroys the parent of any collider entering this trigger; colliders tagged collider also lower
/// the live tile count.
/// </summary>
[System.Serializable]
public class outOfBounds : UnityEngine.MonoBehaviour
{
	
	public outOfBounds()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if ((other.gameObject.tag == "collider"))
		{
			pathiGenDemo.activeTileCount--;
		}
		UnityEngine.Debug.Log(other.name);
		UnityEngine.Object.Destroy(other.transform.parent.gameObject);
	}
	
	public virtual void Main()
	{
	}
	
}
