using UnityEngine;

/// <summary>
/// The heartbeat gauge: filled by an angle out of CONSTS.SpinChargeMaxAngle; shown while charging,
/// and hidden with the max effect when the charge ended full.
/// </summary>
public class BBUI_HearBeat : MonoBehaviour
{
	[SerializeField] UITexture gauge;
	[SerializeField] GameObject visibleRoot;
	[SerializeField] GameObject maxEff;

	public void SetAngle(float angle)
	{
		if (gauge != null) gauge.fillAmount = angle / CONSTS.SpinChargeMaxAngle;
	}

	public void VisibleOn()
	{
		if (visibleRoot != null) visibleRoot.SetActive(true);
		if (maxEff != null) maxEff.SetActive(false);
	}

	public void VisibleOff(bool isMax)
	{
		if (visibleRoot != null) visibleRoot.SetActive(false);
		if (maxEff != null) maxEff.SetActive(isMax);
	}
}
