using UnityEngine;

/// <summary>
/// One slot of the achievement window: shows its badge's progress, and its detail while the badge
/// is selected. A slot without a badge is hidden.
/// </summary>
public class AchieveInfoSubs : ASubscriber
{
	public UILabel progressLab;
	public GameObject detailObj;

	public void SetValue(IAchievementValue value)
	{
		base.SetValue(value);
		gameObject.SetActive(value != null);
	}

	protected internal override void Show()
	{
		IAchievementValue value = iValue as IAchievementValue;
		progressLab.text = value.Progress.ToString();
		detailObj.SetActive(value.IsSelect);
	}
}
