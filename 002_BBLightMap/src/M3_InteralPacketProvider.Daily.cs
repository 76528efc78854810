/// <summary>
/// The attendance and achievement pages' events: the reward calendar and the achievement list
/// (store values under Pages.DailyCheck and Pages.Achievement).
/// </summary>
public partial class M3_InteralPacketProvider
{
	public const int DailyRewardDays = 28;

	/// <summary>
	/// One entry a calendar day; the days up to the claimed count are checked.
	/// </summary>
	public void OnRefreshDailyRewardList()
	{
		IDailyCheckValue check = StoreManager.instance.GetSingle("Pages.DailyCheck.DailyCheck") as IDailyCheckValue;
		ListValue rewards = StoreManager.instance.GetList("Pages.DailyCheck.DailyRewardList") as ListValue;
		for (int i = 0; i < DailyRewardDays; ++i)
		{
			DailyRewardValue day = rewards.Get<DailyRewardValue>(i);
			day.Day_ = i + 1;
			day.Check_ = i < check.RewardCnt;
		}
		rewards.OnRefresh(true);
	}

	public void OnInitAchieveList()
	{
		ListValue list = AchieveList();
		list.Clear();
		list.OnRefresh(true);
	}

	public void OnClearAllSelectAchieve()
	{
		ListValue list = AchieveList();
		for (int i = 0; i < list.Count; ++i)
		{
			AchievementValue achieve = list.Get(i) as AchievementValue;
			achieve.IsSelect_ = false;
			achieve.OnRefresh(true);
		}
	}

	/// <summary>
	/// Opens the badge's detail, or closes it when it is open.
	/// </summary>
	public void OnSelectAchieve(IAchievementValue achieve)
	{
		AchievementValue value = achieve as AchievementValue;
		value.IsSelect_ = !value.IsSelect_;
		value.OnRefresh(true);
	}

	static ListValue AchieveList()
	{
		return StoreManager.instance.GetList("Pages.Achievement.AchieveSortList") as ListValue;
	}
}
