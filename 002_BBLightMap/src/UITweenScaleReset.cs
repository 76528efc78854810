using UnityEngine;

/// <summary>
/// Plays a button's scale tween again from its start, as pressing the button does.
/// </summary>
public class UITweenScaleReset : MonoBehaviour
{
	public TweenScale tween;

	public void OnClickTweenScale()
	{
		tween.ResetToBeginning();
		tween.PlayForward();
	}
}
