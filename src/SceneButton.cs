/// <summary>
/// Colours a clickable object's material as the mouse hovers, presses and releases, and loads scene
/// sceneNumber on release. Hover enter and exit set buttonState and restart the ColourChange
/// coroutine. That coroutine blends from the current colour toward overState or offState over
/// fadeTime seconds, reading buttonState each frame. Press and release set their colours at once,
/// with no fade.
/// </summary>
[System.Serializable]
public class SceneButton : UnityEngine.MonoBehaviour
{
	private UnityEngine.Color offState;
	public UnityEngine.Color overState;
	public UnityEngine.Color clickState;
	private string buttonState;
	public float fadeTime;
	public int sceneNumber;
	
	public SceneButton()
	{
		fadeTime = 0.25f;
	}
	
	public virtual void Awake()
	{
		// Remembers the starting material colour as the colour to fade back to when the pointer
		// leaves.
		offState = this.GetComponent<UnityEngine.Renderer>().material.color;
	}
	
	public virtual void OnMouseEnter()
	{
		buttonState = "Over";
		// Hovering in or out starts a fade in place of the one before.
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
				// With fadeTime 0.25 and timeLeft 0.15, the factor is (0.25 - 0.15) / 0.25 = 0.4,
				// so the colour sits 40% of the way to overState.
				this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.Lerp(currentColor, overState, ((fadeTime - timeLeft) / fadeTime));
			}
			if ((buttonState == "Off"))
			{
				this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.Lerp(currentColor, offState, ((fadeTime - timeLeft) / fadeTime));
			}
			yield return null;
			timeLeft -= UnityEngine.Time.deltaTime;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
