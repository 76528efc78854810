/*
 * Drives the attendance, achievement, level-up and ad screens of a running scene. Each fact builds
 * a StartScene from reply lines, opens pages through the page manager's ChangePage command and
 * polls NetScene.Until for the asynchronous replies. It then checks store values, shown objects,
 * request counts and that Host.Exceptions stayed empty. Badges writes badge reply lines, and Slot
 * and Badge read rows of the achievement grid. ScrollTo ends a scroll at a chosen offset, and
 * ClickAds fixes the AP before pressing the ad button. The tutorial fact sets the static
 * UIStaticValue.IsTutorial and clears it again before the page closes.
 */
using System.Linq;
using Tests.Net;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>The attendance, achievement and level-up screens of example/'s scene against the stand-in server.</summary>
    public class DailyTests
    {
        /// <summary>
        /// Five attendance days in total, two of them already resolved, so the page has 5 - 2 = 3
        /// days left to claim.
        /// </summary>
        const string Attendance = "MC_CHECK_REWARD_RES.sum_attendance = 5\nMC_CHECK_REWARD_RES.sum_attendance_resolved = 2\n";

        /// <summary>
        /// Builds one reply line per badge. Badges(3) gives list[0], list[1] and list[2] with
        /// badge_index 101, 102 and 103, so the entry at position i carries 101 + i.
        /// </summary>
        static string Badges(int n)
        {
            return string.Concat(Enumerable.Range(0, n).Select(i => "MC_GET_BADGE_RES.list[" + i + "].badge_index = " + (101 + i) + "\n"));
        }

        static void Open(string page, string id)
        {
            // Sends the command "call UI/PageManager UIPageManager_M3 ChangePage @UI/DailyPage
            // Daily" for page "DailyPage" and id "Daily"; the "@" argument names the page object
            // itself.
            Program.Run("call UI/PageManager UIPageManager_M3 ChangePage @UI/" + page + " " + id);
        }

        /// <summary>
        /// Slot i is the i-th child of the grid under the achievement scroll view, whether or not
        /// it currently holds an entry.
        /// </summary>
        static AchieveInfoSubs Slot(int i) { return StartScene.At("UI/AchievePage/Scroll/Grid/" + i).GetComponent<AchieveInfoSubs>(); }

        /// <summary>
        /// Returns 0 when the slot's iValue is null or is not an achievement value, so an empty
        /// slot reads as 0.
        /// </summary>
        static uint Badge(int slot) { IAchievementValue v = Slot(slot).iValue as IAchievementValue; return v == null ? 0 : v.AchievementID; }

        [Fact]
        public void J36_the_attendance_page_claims_each_unclaimed_day_then_enables_the_home_button()
        {
            using (var scene = new StartScene(Attendance))
            {
                // Starts the check-reward exchange; ConnectDay reaching 5 shows that the
                // attendance reply has reached the store.
                BBNet.handler.ReqCheckReward(null);
                Assert.True(NetScene.Until(() => StartScene.Store<IDailyCheckValue>("Pages.DailyCheck.DailyCheck").ConnectDay == 5));
                Open("DailyPage", "Daily");
                UIButton home = StartScene.At("UI/DailyPage/HomeButton").GetComponent<UIButton>();
                // The home button becomes enabled only after the claims are done, so waiting on it
                // also waits for every claim.
                Assert.True(NetScene.Until(() => home.enabled));

                // Three resolve requests, one per unclaimed day (5 total minus 2 resolved); the
                // last one carries day 5.
                Assert.Equal(3, scene.Requests("CM_RESOLVE_SUM_ATTENDANCE_REQ"));
                Assert.True(scene.Received("CM_RESOLVE_SUM_ATTENDANCE_REQ", "attendance_day=5"));
                Assert.Equal(5u, StartScene.Store<IDailyCheckValue>("Pages.DailyCheck.DailyCheck").RewardCnt);
                IListValue days = StoreManager.instance.GetList("Pages.DailyCheck.DailyRewardList");
                Assert.Equal(28, days.Count);
                // After the claims, RewardCnt is 5 and exactly 5 of the 28 day entries are marked
                // checked.
                Assert.Equal(5, Enumerable.Range(0, 28).Count(i => (days.Get(i) as IDailyRewardValue).Check));
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void Claims_wait_for_the_tutorial_to_end_and_stop_when_the_page_closes()
        {
            using (var scene = new StartScene(Attendance))
            {
                BBNet.handler.ReqCheckReward(null);
                NetScene.Until(() => StartScene.Store<IDailyCheckValue>("Pages.DailyCheck.DailyCheck").ConnectDay == 5);
                // The flag is set before the page opens, so opening it must not send any claim
                // yet.
                UIStaticValue.IsTutorial = true;
                Open("DailyPage", "Daily");
                Assert.Equal(0, scene.Requests("CM_RESOLVE_SUM_ATTENDANCE_REQ"));

                // Clearing the flag lets the claims begin. Deactivating the page right after the
                // first request must leave the count at 1 and the home button disabled.
                UIStaticValue.IsTutorial = false;
                Assert.True(NetScene.Until(() => scene.Received("CM_RESOLVE_SUM_ATTENDANCE_REQ")));
                Program.Run("active UI/DailyPage false");
                Assert.Equal(1, scene.Requests("CM_RESOLVE_SUM_ATTENDANCE_REQ"));
                Assert.False(StartScene.At("UI/DailyPage/HomeButton").GetComponent<UIButton>().enabled);
            }
        }

        [Fact]
        public void J37_the_achievement_page_lists_the_badges_and_a_selected_entry_opens_and_pushes_the_later_slots_down()
        {
            using (var scene = new StartScene(Badges(12)))
            {
                Open("AchievePage", "Achievement");
                // The wait overlay is up from the page opening until the badge reply is handled.
                Assert.True(StartScene.Waiting);
                // Twelve entries are sorted, and slot 7 shows 101 + 7 = 108.
                Assert.True(NetScene.Until(() => StoreManager.instance.GetList("Pages.Achievement.AchieveSortList").Count == 12 && Badge(7) == 108));
                Assert.False(StartScene.Waiting);
                // Rows are 83 units apart going down, so slot 3 sits at -83 * 3 = -249.
                Assert.Equal(-83f * 3, Slot(3).transform.localPosition.y);

                // Opening slot 1's detail pushes every later row down by one row: slot 3 moves to
                // -332, while slot 1 stays at -83 and slot 0's detail stays hidden.
                Program.Run("call UI/AchievePage UIAchieveController OnClickAchieveInfoBtn @UI/AchievePage/Scroll/Grid/1#AchieveInfoSubs");
                Assert.True(StartScene.Shown("UI/AchievePage/Scroll/Grid/1/Detail"));
                Assert.False(StartScene.Shown("UI/AchievePage/Scroll/Grid/0/Detail"));
                Assert.Equal(-83f * 4, Slot(3).transform.localPosition.y);
                Assert.Equal(-83f, Slot(1).transform.localPosition.y);

                // A second click on the same slot closes its detail and puts slot 3 back at -249.
                Program.Run("call UI/AchievePage UIAchieveController OnClickAchieveInfoBtn @UI/AchievePage/Scroll/Grid/1#AchieveInfoSubs");
                Assert.False(StartScene.Shown("UI/AchievePage/Scroll/Grid/1/Detail"));
                Assert.Equal(-83f * 3, Slot(3).transform.localPosition.y);
                Assert.Empty(Host.Exceptions);
            }
        }

        /// <summary>
        /// Sets the panel's clip offset and calls onStoppedMoving by hand, as if a drag had just
        /// ended there; the controller decides any window swap from that offset.
        /// </summary>
        static void ScrollTo(float y)
        {
            UIScrollView view = StartScene.At("UI/AchievePage/Scroll").GetComponent<UIScrollView>();
            view.panel.clipOffset = new Vector2(0, y);
            view.onStoppedMoving();
        }

        [Fact]
        public void Scrolling_past_an_end_swaps_in_the_next_window_and_stops_at_the_last_entry()
        {
            using (var scene = new StartScene(Badges(12)))
            {
                Open("AchievePage", "Achievement");
                NetScene.Until(() => Badge(0) == 101);

                // Scrolling past the bottom refills the grid with the last six badges, 107 to 112.
                // Slot 6 is hidden, the offset is back at zero, and clicking the empty slot 6
                // leaves it there.
                ScrollTo(-400);
                Assert.Equal(new uint[] { 107, 108, 109, 110, 111, 112 }, Enumerable.Range(0, 6).Select(Badge));
                Assert.False(StartScene.Shown("UI/AchievePage/Scroll/Grid/6"));
                StartScene.At("UI/AchievePage").GetComponent<UIAchieveController>().OnClickAchieveInfoBtn(Slot(6));   // an empty slot
                Assert.Equal(Vector2.zero, StartScene.At("UI/AchievePage/Scroll").GetComponent<UIPanel>().clipOffset);

                // A second scroll past the bottom changes nothing, because 112 is already the last
                // entry.
                ScrollTo(-400);
                Assert.Equal(107u, Badge(0));

                // Scrolling past the top moves the window back to 102-109. The offset becomes -5 *
                // 83 = -415, slot 5's row, where badge 107 now sits.
                ScrollTo(10);
                Assert.Equal(new uint[] { 102, 103, 104, 105, 106, 107, 108, 109 }, Enumerable.Range(0, 8).Select(Badge));
                Assert.Equal(-5 * 83f, StartScene.At("UI/AchievePage/Scroll").GetComponent<UIPanel>().clipOffset.y);
                // Scrolling past the top again moves the window back to 101, and the offset
                // becomes -83, slot 1's row, where the previous first badge 102 now sits.
                ScrollTo(10);
                Assert.Equal(101u, Badge(0));
                Assert.Equal(-83f, StartScene.At("UI/AchievePage/Scroll").GetComponent<UIPanel>().clipOffset.y);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_refused_badge_reply_takes_the_wait_overlay_down_and_leaves_the_slots_empty()
        {
            // A non-zero result refuses the badge list. The overlay must still come down after
            // exactly one request, and scrolling both ways over the empty grid must not throw.
            using (var scene = new StartScene("MC_GET_BADGE_RES.result = 1\n"))
            {
                Open("AchievePage", "Achievement");
                Assert.True(NetScene.Until(() => !StartScene.Waiting && scene.Requests("CM_GET_BADGE_REQ") == 1));
                Assert.False(StartScene.Shown("UI/AchievePage/Scroll/Grid/0"));
                ScrollTo(-400);
                ScrollTo(10);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J39_level_up_notices_fill_their_values_and_the_popups_show_account_then_character_then_hand_on()
        {
            // Adds three notices that the server pushes after the check-reward request: an account
            // level-up, a character level-up and an acquired badge.
            string world = StartScene.ExampleWorld + "after CM_CHECK_REWARD_REQ push MC_LEVEL_UP_ACCOUNT_NTF\nafter CM_CHECK_REWARD_REQ push MC_LEVEL_UP_CHARACTERT_NTF\n"
                + "after CM_CHECK_REWARD_REQ push MC_BADGE_ACCQUIRED_NTF\n";
            using (var scene = new StartScene(world))
            {
                Assert.True(scene.LogIn("hero"));
                BBNet.handler.ReqCheckReward(null);
                // Character 0 reaching level 4 shows that the notices have been handled.
                Assert.True(NetScene.Until(() => StartScene.Character(0).Level == 4));

                ILevelupValue levelup = StartScene.Store<ILevelupValue>("Pages.Levelup.Levelup");
                // Account level 5 to 6 and character level 3 to 4. The owner's account level, AP
                // and representative character take the new values too.
                Assert.Equal(new uint[] { 5, 6, 3, 4 }, new[] { levelup.BeforeAccountLevel, levelup.AccountLevel, levelup.BeforeCharacterLevel, levelup.CharacterLevel });
                Assert.Equal(6u, StartScene.Store<IAccountValue>("_General.Owner.Account").Level);
                Assert.Equal(35u, StartScene.Store<IAPValue>("_General.Owner.APValue").CurrAP);
                Assert.Equal(4u, StartScene.Store<ICharacterValue>("_General.Owner.RepChar").Level);
                IAchievementValue badge = StoreManager.instance.GetList("Pages.Achievement.AchieveSortList").Get(0) as IAchievementValue;
                Assert.True(badge.Clear && badge.NewAchieve);
                Assert.Equal("First win", badge.Name);

                // The popups chain: account first, OnNextPopup moves to character, then the whole
                // popup closes and both level-up flags are cleared.
                Assert.True(StartScene.Shown("UI/LevelupPopup/Account"));
                Assert.False(StartScene.Shown("UI/LevelupPopup/Character"));
                Program.Run("call UI/LevelupPopup/Account UILevelupPopupController OnNextPopup");
                Assert.True(StartScene.Shown("UI/LevelupPopup/Character"));
                Program.Run("call UI/LevelupPopup/Character UILevelupPopupController OnNextPopup");
                Assert.False(StartScene.Shown("UI/LevelupPopup"));
                Assert.False(levelup.IsAccountLevelup || levelup.IsCharacterLevelup);
                Assert.Empty(Host.Exceptions);
            }
        }

        /// <summary>
        /// Sets MaxAP to 35 and CurrAP to the given value, opens the ads page and presses its
        /// button, then waits until the page is hidden; the caller checks the outcome.
        /// </summary>
        static void ClickAds(uint currAP)
        {
            APValue ap = StartScene.Store<APValue>("_General.Owner.APValue");
            ap.MaxAP_ = 35;
            ap.CurrAP_ = currAP;
            Open("AdsPage", "Ads");
            Program.Run("call UI/AdsPage UIAdsPageController ClickAdsBtn");
            NetScene.Until(() => !StartScene.Shown("UI/AdsPage"));
        }

        [Fact]
        public void J38_a_watched_ad_is_resolved_and_the_page_closes_to_the_main_page()
        {
            using (var scene = new StartScene(""))
            {
                // With 20 of 35 AP the start request carries ad_index 1; the full-AP fact below
                // gets 3.
                ClickAds(20);
                // Advertisement.Shown collects the placement ids that were shown; here a single
                // rewarded video.
                Assert.Equal(new[] { "rewardedVideo" }, UnityEngine.Advertisements.Advertisement.Shown);
                Assert.True(scene.Received("CM_RESOLVE_AD_REQ", "ad_index=1"));
                Assert.True(StartScene.Shown("UI/MainPage"));
                Assert.Equal(eUIPage.Main, UIStaticValue.UIPage);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void With_full_AP_the_ad_index_is_3_and_a_refused_start_closes_the_page_with_the_lack_of_AP_message()
        {
            // A result of 1 refuses the ad start, so no ad is shown and no resolve request is
            // sent; the page closes with the LackAP client error popup.
            using (var scene = new StartScene("MC_START_AD_RES.result = 1\n"))
            {
                ClickAds(35);
                Assert.True(scene.Received("CM_START_AD_REQ", "ad_index=3"));
                Assert.Empty(UnityEngine.Advertisements.Advertisement.Shown);
                Assert.True(StartScene.Shown("UI/ClientErrorPopup"));
                Assert.Equal(eClientMsg.LackAP, StartScene.Message);
                Assert.Equal(0, scene.Requests("CM_RESOLVE_AD_REQ"));
            }
        }
    }
}
