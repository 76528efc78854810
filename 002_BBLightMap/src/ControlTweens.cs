using System.Collections;
using UnityEngine;

/// <summary>
/// Opens (forward, from the beginning) or closes (reverse) a group of tweens together, after a
/// delay, and tells its object OnToggle(this) when they start.
/// </summary>
public class ControlTweens : MonoBehaviour
{
	[SerializeField] UITweener[] tweens;

	bool forward_;

	public bool IsForwardPlaying { get { return forward_; } }

	public void ResetToBeginning(bool play)
	{
		StopAllCoroutines();
		forward_ = play;
		foreach (var t in tweens)
		{
			t.PlayForward();
			t.ResetToBeginning();
			t.enabled = play;
		}
	}

	public void DoTween(bool forward, float delay)
	{
		StopAllCoroutines();
		if (delay > 0f) StartCoroutine(_Play(forward, delay));
		else Play(forward);
	}

	IEnumerator _Play(bool forward, float delay)
	{
		yield return new WaitForSeconds(delay);
		Play(forward);
	}

	void Play(bool forward)
	{
		forward_ = forward;
		foreach (var t in tweens)
		{
			if (forward)
			{
				t.PlayForward();
				t.ResetToBeginning();
			}
			else t.PlayReverse();
		}
		gameObject.SendMessage("OnToggle", this, SendMessageOptions.DontRequireReceiver);
	}
}
