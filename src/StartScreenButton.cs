/// <summary>
/// Works as a start-screen button that fades its material between offState and overState on hover,
/// shows clickState while pressed, and loads scene sceneNumber on release. On Awake it records the
/// initial colour as offState. It also spawns one randomly chosen example object plus its matching
/// starting path at startPoint. The hover fade runs in ColourChange, which checks buttonState every
/// frame.
/// </summary>
[System.Serializable]
public class StartScreenButton : UnityEngine.MonoBehaviour
{
	private UnityEngine.Color offState;
	public UnityEngine.Color overState;
	public UnityEngine.Color clickState;
	private string buttonState;
	public float fadeTime;
	public int sceneNumber;
	public UnityEngine.Transform startPoint;
	public UnityEngine.GameObject[] pathiGenExamples;
	public UnityEngine.GameObject[] startingPath;
	
	public StartScreenButton()
	{
		fadeTime = 0.25f;
	}
	
	public virtual void Awake()
	{
		offState = this.GetComponent<UnityEngine.Renderer>().material.color;
		// One random index selects from both arrays, so entries pair up by position and
		// startingPath must be at least as long as pathiGenExamples.
		int copyRandom = UnityEngine.Random.Range(0, pathiGenExamples.Length);
		UnityEngine.Object.Instantiate(pathiGenExamples[copyRandom], startPoint.transform.position, startPoint.transform.rotation);
		UnityEngine.Object.Instantiate(startingPath[copyRandom], startPoint.transform.position, startPoint.transform.rotation);
	}
	
	public virtual void OnMouseEnter()
	{
		buttonState = "Over";
		// Each hover change stops the earlier fade and starts a new one.
		StopAllCoroutines();
		StartCoroutine_Auto(ColourChange());
	}
	
	public virtual void OnMouseExit()
	{
		buttonState = "Off";
		StopAllCoroutines();
		StartCoroutine_Auto(ColourChange());
	}
	
	public virtual void OnMouseDown()
	{
		buttonState = "Down";
		this.GetComponent<UnityEngine.Renderer>().material.color = clickState;
	}
	
	public virtual void OnMouseUp()
	{
		buttonState = "Clicked";
		this.GetComponent<UnityEngine.Renderer>().material.color = overState;
		UnityEngine.Application.LoadLevel(sceneNumber);
	}
	
	public virtual  System.Collections.IEnumerator ColourChange()
	{
		UnityEngine.Color currentColor = this.GetComponent<UnityEngine.Renderer>().material.color;
		float timeLeft = fadeTime;
		while ((timeLeft > 0))
		{
			if ((buttonState == "Over"))
			{
				this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.Lerp(currentColor, overState, ((fadeTime - timeLeft) / fadeTime));
			}
			if ((buttonState == "Off"))
			{
				this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.Lerp(currentColor, offState, ((fadeTime - timeLeft) / fadeTime));
			}
			// Yielding null waits one frame; timeLeft then drops by that frame's duration, and the
			// loop ends once it reaches zero or below.
			yield return null;
			timeLeft -= UnityEngine.Time.deltaTime;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
