/// <summary>
/// Binds the achievement slots under it to the first entries of the sorted list each time the list
/// is refreshed; UIAchieveController moves the window on from there.
/// </summary>
public class AchieveListSubs : AVirtualSubscriber
{
	IListValue list_;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
	}

	protected override void _OnSwitch(IListValue val)
	{
		list_ = val;
	}

	protected override void _OnRefresh()
	{
		AchieveInfoSubs[] subs = GetComponentsInChildren<AchieveInfoSubs>(true);
		for (int i = 0; i < subs.Length; ++i)
		{
			subs[i].SetValue(list_.Select(i) as IAchievementValue);
		}
	}
}
