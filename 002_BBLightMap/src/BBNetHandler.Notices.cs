/*
 * Applies the attendance, badge and level-up messages to the shared store values. Reply packets
 * pass an update to Reply along with their result; notices change the values directly and return
 * RESULT_TRUE. Page and Achievements look values up by store path. Each handler sets fields first
 * and calls OnRefresh last, after the values it reads have been captured.
 */
using System;
using cl_ms;

/// <summary>
/// The attendance and badge replies and the server's notices (level-ups, badges gained): they fill
/// the attendance, achievement and level-up values and the owner's account, AP and characters. AP
/// counts up to the maximum, which it reaches at time_to_max_ap.
/// </summary>
public partial class BBNetHandler
{
    /// <summary>
    /// Prefixes "Pages." to the path; the as cast yields null when the stored value is of another
    /// type.
    /// </summary>
    static T Page<T>(string path) where T : class
    {
        return StoreManager.instance.GetSingle("Pages." + path) as T;
    }

    static ListValue Achievements()
    {
        return StoreManager.instance.GetList("Pages.Achievement.AchieveSortList") as ListValue;
    }

    public override Result On_MC_CheckRewardRes(Recv_MC_CheckRewardRes packet)
    {
        return Reply(Recv_MC_CheckRewardRes.Type, packet.result, () =>
        {
            DailyCheckValue check = Page<DailyCheckValue>("DailyCheck.DailyCheck");
            check.ConnectDay_ = packet.sum_attendance;
            check.RewardCnt_ = packet.sum_attendance_resolved;
            check.RewardEventIndex_ = packet.cur_attendance_event_index;
            check.OnRefresh(true);
        });
    }

    /// <summary>
    /// The claimed day is checked on the calendar and counts as claimed.
    /// </summary>
    public override Result On_MC_ResolveSumAttendanceRes(Recv_MC_ResolveSumAttendanceRes packet)
    {
        return Reply(Recv_MC_ResolveSumAttendanceRes.Type, packet.result, () =>
        {
            DailyCheckValue check = Page<DailyCheckValue>("DailyCheck.DailyCheck");
            // This only ever raises the claimed count: claiming day 3 when 5 are already counted
            // leaves 5.
            if (packet.attendance_day > check.RewardCnt_) check.RewardCnt_ = packet.attendance_day;
            check.OnRefresh(true);
            // Day N of the calendar is list index N - 1. A missing entry ends the update, after
            // the check value has already been refreshed.
            DailyRewardValue day = (StoreManager.instance.GetList("Pages.DailyCheck.DailyRewardList") as ListValue).Get((int)packet.attendance_day - 1) as DailyRewardValue;
            if (day == null) return;
            day.Check_ = true;
            day.OnRefresh(true);
        });
    }

    /// <summary>
    /// The first page of badges starts the list again; each badge takes the next place.
    /// </summary>
    public override Result On_MC_GetBadgeRes(Recv_MC_GetBadgeRes packet)
    {
        return Reply(Recv_MC_GetBadgeRes.Type, packet.result, () =>
        {
            ListValue achievements = Achievements();
            // Only the page starting at index 0 clears the list; later pages append after the
            // entries already there.
            if (packet.start_badge_index == 0) achievements.Clear();
            foreach (Recv_MC_GetBadgeRes.Struct_list b in packet.list)
            {
                AchievementValue v = achievements.Get<AchievementValue>(achievements.Count);
                v.AchievementID_ = b.badge_index;
                v.Clear_ = b.badge_cleared != 0;
                v.Progress_ = b.badge_progress;
                // This is read from Count after Get took the new entry, so the slot number counts
                // that entry itself.
                v.SlotNum_ = achievements.Count;
            }
            achievements.OnRefresh(true);
        });
    }

    public override Result On_MC_LevelUpAccountNtf(Recv_MC_LevelUpAccountNtf packet)
    {
        AccountValue account = Owner("Account") as AccountValue;
        LevelupValue levelup = Page<LevelupValue>("Levelup.Levelup");
        levelup.IsAccountLevelup_ = true;
        levelup.UserName_ = account.Nick;
        // The before-values are captured before the account and AP fields are overwritten below;
        // reading them later would show the new level and max as both before and after.
        levelup.BeforeAccountLevel_ = account.Level;
        levelup.AccountLevel_ = packet.level;
        levelup.MaxAP_ = packet.max_ap;
        APValue ap = Owner("APValue") as APValue;
        levelup.BeforeMaxAP_ = ap.MaxAP;
        ap.MaxAP_ = packet.max_ap;
        ap.APTimeToMax_ = packet.time_to_max_ap;
        // Current AP is worked out again for the new maximum from time_to_max_ap and the current
        // time, then capped at max_ap.
        ap.CurrAP_ = (uint)Math.Min(packet.max_ap, ElsaTec.Util.GetCurrentAP((int)packet.max_ap, packet.time_to_max_ap, DateTime.Now));
        ap.OnRefresh(true);
        account.Level_ = packet.level;
        account.Exp_ = packet.exp;
        account.OnRefresh(true);
        // The level-up value is refreshed last, after the AP and account values it describes.
        levelup.OnRefresh(true);
        return Result.RESULT_TRUE;
    }

    public override Result On_MC_LevelUpCharactertNtf(Recv_MC_LevelUpCharactertNtf packet)
    {
        ListValue chars = OwnerList("CharList");
        for (int i = 0; i < chars.Count; ++i)
        {
            CharacterValue c = chars.Get(i) as CharacterValue;
            // There is no break, so every character with the matching id is updated. If none
            // matches, nothing changes and the notice still returns RESULT_TRUE.
            if (c.CharID != packet.char_id) continue;
            LevelupValue levelup = Page<LevelupValue>("Levelup.Levelup");
            levelup.IsCharacterLevelup_ = true;
            // The name comes from the Character table by index, and is null if the index is not in
            // that table.
            levelup.CharacterName_ = BBDataTable.DataTablePublisher.Instance.GetCharacterName(c.CharIndex);
            levelup.BeforeCharacterLevel_ = c.Level;
            levelup.CharacterLevel_ = packet.level;
            c.Level_ = packet.level;
            c.Exp_ = packet.exp;
            chars.OnRefresh(true);
            RefreshRepChar();
            levelup.OnRefresh(true);
        }
        return Result.RESULT_TRUE;
    }

    /// <summary>
    /// The gained badge is marked cleared and new, with its name and reward; a badge not listed yet
    /// is added at the end.
    /// </summary>
    public override Result On_MC_BadgeAccquiredNtf(Recv_MC_BadgeAccquiredNtf packet)
    {
        ListValue achievements = Achievements();
        AchievementValue badge = null;
        for (int i = 0; i < achievements.Count; ++i)
            if ((achievements.Get(i) as IAchievementValue).AchievementID == packet.badge_id) badge = achievements.Get(i) as AchievementValue;
        bool added = badge == null;
        if (added)
        {
            badge = achievements.Get<AchievementValue>(achievements.Count);
            badge.AchievementID_ = packet.badge_id;
            badge.SlotNum_ = achievements.Count;
        }
        badge.Name_ = packet.badge_name;
        badge.Desc_ = packet.badge_desc;
        badge.Gold_ = packet.accquired_gold;
        badge.Ruby_ = packet.accquired_ruby;
        badge.Exp_ = packet.accquired_exp;
        badge.Clear_ = true;
        badge.NewAchieve_ = true;
        // A new entry changes the list's size, so the whole list refreshes; otherwise only the
        // changed badge does.
        if (added) achievements.OnRefresh(true);
        else badge.OnRefresh(true);
        return Result.RESULT_TRUE;
    }
}
