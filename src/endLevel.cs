/// <summary>
/// Sets the shared finish flag when this object's trigger collider meets an object tagged
/// finishLine.
/// </summary>
[System.Serializable]
public class endLevel : UnityEngine.MonoBehaviour
{
	private float decelTimePassed;
	
	public endLevel()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider thing)
	{
		if ((thing.tag == "finishLine"))
		{
			gameData.finishLineCrossed = true;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
