/*
 * Covers async PvP, tourney, training, battle-ready, exit popup and arena reward screens. Some
 * facts log in and read the battle parameters and store values the replies set up. Others call
 * publisher Set methods directly with reply objects built here. World is the example world.
 * TourneyWorld swaps the async-match push for tourney start and match pushes, adds a reply with 7
 * wins, and pushes the tourney reward and history after the tourney match is reported.
 * UIStaticValue.GameMode is static, so each fact that logs in calls End as its last step.
 */
using System;
using System.IO;
using System.Linq;
using cl_ms;
using Tests.Net;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The match modes through example/'s scene, logged in against the sample world: its login pushes the
    /// async-match history and an async match; the tourney world pushes the tourney start and match with the
    /// login instead, and the reward and history after a tourney match is reported.
    /// </summary>
    public class MatchTests
    {
        static readonly string World = Tests.Start.StartScene.ExampleWorld;
        /// <summary>
        /// Drops the async-match push that follows the history request. Adds the tourney start and
        /// match pushes in its place, a match reply with curr_win 7, and the reward and history
        /// pushes that answer the tourney resolve request.
        /// </summary>
        static readonly string TourneyWorld = World.Replace("after CM_LIST_ARENA_HISTORY_REQ push MC_START_ASYNC_MATCH_RES", "")
            + "after CM_LIST_ARENA_HISTORY_REQ push MC_START_TOURNEY_RES\nafter CM_LIST_ARENA_HISTORY_REQ push MC_START_TOURNEY_MATCH_RES\n"
            + "MC_RESOLVE_TOURNEY_MATCH_RES.curr_win = 7\nafter CM_RESOLVE_TOURNEY_MATCH_REQ push MC_RESOLVE_TOURNEY_RES\n"
            + "after CM_RESOLVE_TOURNEY_MATCH_REQ push MC_LIST_HISTORY_TOURNEY_RES\n";

        static T Store<T>(string path) where T : class { return StartScene.Store<T>(path); }
        static T At<T>(string path) where T : Component { return StartScene.At(path).GetComponent<T>(); }
        static IListValue List(string path) { return StoreManager.instance.GetList(path); }

        /// <summary>
        /// A match list row with the given account id, nickname "N" plus that id, and the nation in
        /// srch_account_custom[0].
        /// </summary>
        static Recv_MC_StartAsyncMatchRes.Struct_list Entry(ulong acct, uint nation)
        {
            var e = new Recv_MC_StartAsyncMatchRes.Struct_list { srch_acct_id = acct, srch_nickname = "N" + acct };
            e.srch_account_custom[0] = nation;
            return e;
        }

        /// <summary>
        /// A history reply of the given number of default rows.
        /// </summary>
        static Recv_MC_ListHistoryAsyncMatchRes History(int rows)
        {
            return new Recv_MC_ListHistoryAsyncMatchRes { list = Enumerable.Range(0, rows).Select(i => new Recv_MC_ListHistoryAsyncMatchRes.Struct_list()).ToArray() };
        }

        /// <summary>
        /// Puts the static game mode back to None so the next fact does not start in a battle mode.
        /// </summary>
        static void End() { UIStaticValue.GameMode = eMode.None; }

        [Fact]
        public void J30_the_async_match_sets_up_player_enemy_arena_and_scene_and_the_history_is_listed()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));

                Assert.Equal(eMode.AsyncPVP, UIStaticValue.GameMode);
                var player = At<GParamPlayer>("Battle/Params");
                // The player parameters come from the logged-in owner: account 10001, character 1,
                // weapon 50101, level 5.
                Assert.Equal(new object[] { 10001UL, 1, 50101, 5 }, new object[] { player.userId_, player.charId_, player.weaponId_, player.playerLevel_ });
                var enemy = At<GParamPvpEnemy>("Battle/Params");
                Assert.Equal(new object[] { 2, 6001, 50201, 7, "30001/30002", "3/1" }, new object[] { enemy.charId_, enemy.skinId_, enemy.weaponId_, enemy.playerLevel_, enemy.SkillCardIdList_, enemy.SkillCardLvList_ });
                var rival = Store<IAccountValue>("Pages.Battle.EnemyAccount");
                Assert.Equal(new object[] { "Rival", AccountTier.Silver_1, 1200, 2u }, new object[] { rival.Nick, rival.Tier, rival.TierPoint, rival.AccountCustomNation });
                Assert.True(Store<IASyncBattleInfoValue>("Pages.Battle.Enemy").IsSearch);
                Assert.Equal("Battle_PVP", At<GParamScene>("Battle/Params").SceneName);
                Assert.Equal("Map_Arena01", Store<IPVPMapInfoValue>("Pages.Battle.MapInfo").MapName);
                Assert.Equal(BBGame.GameType.AI_PVP, At<GParamMissionStart>("Battle/Params").mode_);
                // Matching stores the FirstMatch preference with value 0.
                Assert.True(PlayerPrefs.HasKey("FirstMatch"));
                Assert.Equal(0, PlayerPrefs.GetInt("FirstMatch"));
                var history = List("Pages.Arena.History");
                Assert.Equal(2, history.Count);
                var first = history.Get(0) as BattleHistoryValue;
                Assert.Equal(new object[] { 501UL, "Rival", AccountTier.Bronze_2, 50101u }, new object[] { first.Match_ID_, first.EnemyNick_, first.PlayerTier_, first.PlayerWeapon_ });
                Assert.Empty(Host.Exceptions);
                End();
            }
        }

        [Fact]
        public void The_enemy_is_the_first_entry_not_the_owner_the_arena_follows_the_owners_tier_and_the_history_stops_at_30()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                var publisher = At<UIASyncMatchPublisher>("Publishers/AsyncMatch");
                ((AccountValue)Store<IAccountValue>("_General.Owner.Account")).Tier_ = AccountTier.Silver_1;

                // Entry 10001 is the owner's own account, so the enemy is 30003 with nation 4.
                // Map_Arena05 follows the Silver_1 tier set on the owner just before.
                publisher.Set(new Recv_MC_StartAsyncMatchRes { list = new[] { Entry(10001, 1), Entry(30003, 4) } });
                Assert.Equal(30003UL, Store<IAccountValue>("Pages.Battle.EnemyAccount").AccountID);
                Assert.Equal(4u, Store<IAccountValue>("Pages.Battle.EnemyAccount").AccountCustomNation);
                Assert.Equal("Map_Arena05", Store<IPVPMapInfoValue>("Pages.Battle.MapInfo").MapName);

                // After the history is cleared, two replies of 20 rows would make 40, but the list
                // holds 30.
                publisher.InitAsyncHistory();
                publisher.Set(History(20));
                publisher.Set(History(20));
                Assert.Equal(30, List("Pages.Arena.History").Count);
                End();
            }
        }

        [Fact]
        public void J31_the_tourney_types_start_match_reward_box_and_history()
        {
            using (var scene = new StartScene(TourneyWorld))
            {
                var publisher = At<UITourneyPublisher>("Publishers/Tourney");
                // Fills the three tourney types before login. Type 1 is Hero, costs 50 ruby and
                // uses the box prefix TourneyBox_Hero.
                publisher.SetToruneyTypeInfo();
                var types = List("Pages.Tourney.TypeInfoList");
                Assert.Equal(3, types.Count);
                var hero = types.Get(1) as TourneyTypeInfoValue;
                Assert.Equal(new object[] { eTourneyType.Hero, 50u, "TourneyBox_Hero" }, new object[] { hero.TypeNum_, hero.CostRuby_, hero.BoxPrefixCode_ });
                Assert.True(scene.LogIn("hero"));

                Assert.Equal(eMode.Tourney, UIStaticValue.GameMode);
                Assert.Equal(eTourneyType.Hero, Store<ITourneyInfoValue>("Pages.Tourney.TourneyInfo").Tournament_Type);
                var champion = Store<IAccountValue>("Pages.Battle.EnemyAccount");
                Assert.Equal(new object[] { "Champion", 3u }, new object[] { champion.Nick, champion.AccountCustomNation });
                Assert.Equal("Map_Tourney02", Store<IPVPMapInfoValue>("Pages.Battle.MapInfo").MapName);

                // Quitting from the in-game page during a tourney reports the match. The server
                // then pushes the reward and history, and the fact waits for the history to
                // arrive.
                Program.Run("call UI/PageManager UIPageManager_M3 ChangePage @UI/InGame InGame");
                Program.Run("call UI/ExitPopup ExitPopupController ClickApplicationQuitBtn");
                Assert.True(NetScene.Until(() => List("Pages.Tourney.History").Count > 0));
                var reward = Store<ITourneyRewardValue>("Pages.Tourney.Reward") as TourneyRewardValue;
                // With the 7 wins from TourneyWorld the reward is 80 exp and the big box, and one
                // history row is listed.
                Assert.Equal(new object[] { 80, eGiftBox.Tourney_Big }, new object[] { reward.Exp_, reward.BoxType_ });
                Assert.Equal(1, List("Pages.Tourney.History").Count);
                Assert.True(Host.QuitCalled);
                Assert.Empty(Host.Exceptions);
                End();
            }
        }

        [Fact]
        public void A_tourney_reward_without_a_box_slot_gives_no_box_fewer_than_6_wins_the_small_one_and_the_history_puts_the_run_first()
        {
            using (var scene = new StartScene(World))
            {
                var publisher = At<UITourneyPublisher>("Publishers/Tourney");
                var reward = Store<ITourneyRewardValue>("Pages.Tourney.Reward") as TourneyRewardValue;
                // Five wins and one loss. A box_slot of -1 gives no box; slot 0 gives the small
                // box.
                publisher.Set(new Recv_MC_ResolveTourneyMatchRes { curr_win = 5, curr_lose = 1 });
                publisher.Set(new Recv_MC_ResolveTourneyRes { box_slot = -1 });
                Assert.Equal(eGiftBox.None, reward.BoxType_);
                publisher.Set(new Recv_MC_ResolveTourneyRes { box_slot = 0 });
                Assert.Equal(eGiftBox.Tourney_Small, reward.BoxType_);

                // The run is of tourney type 3. In the five-row history, row 0 shows type Legend
                // and this run's 5 wins.
                publisher.Set(new Recv_MC_StartTourneyRes { tourney_type = 3 });
                publisher.Set(new Recv_MC_ListHistoryTourneyRes { list = Enumerable.Range(0, 5).Select(i => new Recv_MC_ListHistoryTourneyRes.Struct_list { tournament_id = (ulong)i }).ToArray() });
                var history = List("Pages.Tourney.History");
                Assert.Equal(5, history.Count);
                Assert.Equal(new object[] { eTourneyType.Legend, 5u }, new object[] { (history.Get(0) as TourneyHistoryValue).Tournament_type_, (history.Get(0) as TourneyHistoryValue).Win_ });
            }
        }

        [Fact]
        public void J32_a_training_battle_is_set_up_against_the_trainer_and_the_search_ends_after_5_seconds()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                // Sets up a training battle against the trainer: character 1, skin 6001, weapon
                // 50101, level 3, no skill cards.
                Program.Run("call Publishers/Training UITRaningPublisher SetTraningBattle");

                var enemy = At<GParamPvpEnemy>("Battle/Params");
                Assert.Equal(new object[] { 1, 6001, 50101, 3, "" }, new object[] { enemy.charId_, enemy.skinId_, enemy.weaponId_, enemy.playerLevel_, enemy.SkillCardIdList_ });
                Assert.Equal("Trainer", Store<IAccountValue>("Pages.Battle.EnemyAccount").Nick);
                Assert.Equal(BBGame.GameType.Trainning, At<GParamMissionStart>("Battle/Params").mode_);
                Assert.Equal("Battle_Training", At<GParamScene>("Battle/Params").SceneName);
                Assert.Equal("Map_Training", Store<IPVPMapInfoValue>("Pages.Battle.MapInfo").MapName);
                Assert.True(Store<IASyncBattleInfoValue>("Pages.Battle.Enemy").IsSearch);
                // Advances the host by 5.1 in steps of 1/30, just past the 5-second search, after
                // which the search flag is off.
                Host.Run(5.1f, 1f / 30f);
                Assert.False(Store<IASyncBattleInfoValue>("Pages.Battle.Enemy").IsSearch);
                End();
            }
        }

        [Fact]
        public void J33_the_battle_ready_page_lays_out_each_mode_with_the_owners_flag_and_a_confirmed_cancel_goes_to_the_main_page()
        {
            // A result of 104 refuses the quick-match cancel, so the first cancel keeps the
            // battle-ready page.
            using (var scene = new StartScene(World + "MC_CANCEL_QUICK_MATCH_RES.result = 104\n"))
            {
                Assert.True(scene.LogIn("hero"));
                ((AccountValue)Store<IAccountValue>("_General.Owner.Account")).AccountCustomNation_ = 2;
                Program.Run("call UI/PageManager UIPageManager_M3 ChangePage @UI/BattleReady BattleReady");
                string[] parts = { "FindLabel", "CancelButton", "EnemyRoot", "PlayerWinningCount", "EnemyWinningCount", "MapInfo" };
                // Calls the mode method and then encodes which parts are shown, in the order of
                // parts. For example, "110110" means that FindLabel, CancelButton,
                // PlayerWinningCount and EnemyWinningCount are shown.
                Func<string, string> layout = mode =>
                {
                    Program.Run("call UI/BattleReady UIBattleReadyController " + mode);
                    return string.Concat(parts.Select(p => StartScene.Shown("UI/BattleReady/" + p) ? "1" : "0"));
                };
                Assert.Equal("110110", layout("OnPVPMode"));
                Assert.Equal("001111", layout("OnMatchingBattle"));
                Assert.Equal("000000", layout("OnAsyncMode"));
                Assert.Equal("000000", layout("OnTournyMode"));
                Assert.Equal("001001", layout("OnTrainingMode"));
                // Nation 2, set on the owner above, shows the Flag_USA sprite.
                Assert.Equal("Flag_USA", At<UISprite>("UI/BattleReady/MyFlag").spriteName);

                Program.Run("call UI/BattleReady UIBattleReadyController OnClickCancel");
                Assert.Equal(1, scene.Requests("CM_CANCEL_QUICK_MATCH_REQ"));
                Assert.True(StartScene.Shown("UI/BattleReady"));
                // The world is put back without the refusal, so the next cancel succeeds and
                // returns to the main page.
                File.WriteAllText(scene.Server.World, World);
                Program.Run("call UI/BattleReady UIBattleReadyController OnClickCancel");
                Assert.True(NetScene.Until(() => StartScene.Shown("UI/MainPage")));
                Assert.False(StartScene.Shown("UI/BattleReady"));
                End();
            }
        }

        [Fact]
        public void J34_J35_the_exit_popup_closes_or_ends_the_training_or_reports_the_match_lost_and_quits_and_the_arena_reward_popup_shows_the_table()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                var exitValue = StartScene.At("Publishers/Values").GetComponent<ExitGameValue>();
                // ClickExitBtn must both close the popup and clear this flag.
                exitValue.RealyExit_ = true;
                Program.Run("active UI/ExitPopup true");
                Program.Run("call UI/ExitPopup ExitPopupController ClickExitBtn");
                Assert.False(StartScene.Shown("UI/ExitPopup"));
                Assert.False(exitValue.RealyExit_);

                // Quitting outside the in-game page reports no async match. From the in-game page
                // it sends one report with opponent_life_at_arena_end=1.
                Program.Run("call UI/ExitPopup ExitPopupController ClickApplicationQuitBtn");
                Assert.True(Host.QuitCalled);
                Assert.Equal(0, scene.Requests("CM_RESOLVE_ASYNC_MATCH_REQ"));
                Program.Run("call UI/PageManager UIPageManager_M3 ChangePage @UI/InGame InGame");
                Program.Run("call UI/ExitPopup ExitPopupController ClickApplicationQuitBtn");
                Assert.Equal(1, scene.Requests("CM_RESOLVE_ASYNC_MATCH_REQ"));
                Assert.True(scene.Received("CM_RESOLVE_ASYNC_MATCH_REQ", "opponent_life_at_arena_end=1"));

                // A BBGameMain is created so that quitting from the training page has a game whose
                // transition is set to TraningEnd.
                var main = new GameObject("BattleMain").AddComponent<BBGame.BBGameMain>();
                Program.Run("call UI/PageManager UIPageManager_M3 ChangePage @UI/TrainingPage Training");
                Program.Run("call UI/ExitPopup ExitPopupController ClickApplicationQuitBtn");
                Assert.Equal(BBGame.Transition.TraningEnd, main.transition);

                Program.Run("active UI/QuitPopup true");
                Program.Run("call UI/QuitPopup PopupExitBtn ClickExitBtn");
                Assert.False(StartScene.Shown("UI/QuitPopup"));

                // The Arena10 table fills the box and gold labels with 11, 20 and 5000, and
                // PopupDeactive hides the popup again.
                Program.Run("call UI/ArenaRewardPopup ArenaRewardPopupManager SetPopupInfo Arena10");
                Assert.True(StartScene.Shown("UI/ArenaRewardPopup"));
                Assert.Equal(new[] { "11", "20", "5000" }, new[] { "Box1", "Box7", "Gold" }.Select(l => At<UILabel>("UI/ArenaRewardPopup/" + l).text));
                Program.Run("call UI/ArenaRewardPopup ArenaRewardPopupManager PopupDeactive");
                Assert.False(StartScene.Shown("UI/ArenaRewardPopup"));
                Assert.Empty(Host.Exceptions);
                End();
            }
        }

        [Fact]
        public void J34_example_ends_when_the_game_quits_and_runs_no_command_after_it()
        {
            // Starts the built example.exe under mono with piped input and output, sends a quit
            // command followed by a show command, then waits up to 20000 ms for it to exit.
            // Exiting in time with no UI/MainPage in the output shows that the command after the
            // quit never ran.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.exe");
            var game = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            game.StandardInput.WriteLine("call UI/ExitPopup ExitPopupController ClickApplicationQuitBtn");
            game.StandardInput.WriteLine("show UI/MainPage UIPanel");

            Assert.True(game.WaitForExit(20000));
            Assert.DoesNotContain("UI/MainPage", game.StandardOutput.ReadToEnd());
        }
    }
}
