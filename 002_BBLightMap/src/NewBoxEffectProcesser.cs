/*
 * Arms a one-shot box effect. SetEffect sets a flag; GetNewBox acts only when the flag is set,
 * clears it, starts the position and rotation tweens and sends the new box reset.
 */
using UnityEngine;

public class NewBoxEffectProcesser : MonoBehaviour {

	[SerializeField]
	private TweenPosition tweenPos;
	[SerializeField]
	private TweenRotation twwenRot;

	private bool newBox = false;

	public void SetEffect()
	{
		newBox = true;
	}

	private void GetNewBox()
	{
		if(!newBox)
			return;

		newBox = false;
		tweenPos.enabled = true;
		twwenRot.enabled = true;

		M3_InteralPacketProvider.instance.OnInitNewBox();
	}
}
