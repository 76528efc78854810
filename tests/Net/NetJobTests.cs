/*
 * Runs the network jobs of BBNet.handler end to end against a StandInServer whose reply fields
 * come from the key = value lines given to it, with NetScene connecting the handler and
 * NetScene.Until polling until a condition holds. Each test checks where a reply lands: the
 * callback result, the login, general and time publishers, the owner account, and lists in the
 * scene's store. Failed replies must still call back and log an event naming the error. The last
 * test covers closing, reconnecting and a server that goes away, and most tests end by expecting
 * no exception recorded by Host.
 */
using System;
using System.IO;
using cl_ms;
using UnityEngine;
using Xunit;

namespace Tests.Net
{
    /// <summary>The network jobs through BBNet.handler against the stand-in master server.</summary>
    public class NetJobTests
    {
        [Fact]
        public void J10_keep_alive_sets_the_delay_from_a_real_round_trip()
        {
            // An empty world, with keep-alive every 0.2 s so a round trip arrives quickly.
            using (var server = new StandInServer(""))
            using (var scene = new NetScene(server.Port, keepAliveSeconds: 0.2f))
            {
                DateTime start = DateTime.Now;
                Assert.True(NetScene.Until(() => scene.Time.Dealy_Tick > 0));
                // The send is stamped after the test began, so the round trip is a real one.
                Assert.True(scene.Time.Send_Time >= start);
                Assert.InRange(scene.Time.Return_Time, TimeSpan.FromTicks(1), TimeSpan.FromSeconds(5));
                // Dealy_Tick is half the round trip in ticks: a 400000-tick round trip gives
                // 200000.
                Assert.Equal(scene.Time.Return_Time.Ticks / 2, scene.Time.Dealy_Tick);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_login_reaches_the_server_and_its_reply_the_login_publisher_and_the_owner_account()
        {
            // The world fills the login reply's account id, nickname and character count.
            using (var server = new StandInServer("MC_LOGIN_RES.acct_id = 10001\nMC_LOGIN_RES.nickname = hero\nMC_LOGIN_RES.char_count = 2\n"))
            using (var scene = new NetScene(server.Port))
            {
                bool? result = null;
                BBNet.handler.ReqLogin(0, "player", string.Empty, r => result = r);
                Assert.True(NetScene.Until(() => result != null));

                Assert.True(result.Value);
                // The login publisher records the success and the character count from the reply.
                Assert.True(scene.Login.loginVal_.IsLoginSuccess);
                Assert.Equal(2u, scene.Login.loginVal_.CharCount);
                // The owner account takes the reply's acct_id and nickname.
                Assert.Equal(10001ul, scene.Account.AccountID);
                Assert.Equal("hero", scene.Account.Nick);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void The_rank_list_gives_the_owner_its_arena_tier_from_its_own_row()
        {
            // Two rows: another account first with tier 9, the owner's 10001 second with tier 4
            // and rank 12.
            using (var server = new StandInServer("MC_LOGIN_RES.acct_id = 10001\n"
                + "MC_LIST_RANK_RES.list[0].srch_acct_id = 20002\nMC_LIST_RANK_RES.list[0].arena_tier = 9\n"
                + "MC_LIST_RANK_RES.list[1].srch_acct_id = 10001\nMC_LIST_RANK_RES.list[1].arena_tier = 4\nMC_LIST_RANK_RES.list[1].rank = 12\n"))
            using (var scene = new NetScene(server.Port))
            {
                bool? result = null;
                // The rank request is made inside the login callback, so it goes out only after
                // the login reply set the owner's account.
                BBNet.handler.ReqLogin(0, "player", string.Empty, r => BBNet.handler.ReqListRankRes(0, r2 => result = r2));
                Assert.True(NetScene.Until(() => result != null));
                // Tier 4 and rank 12 come from the row matching the owner's id, not from the first
                // row.
                Assert.Equal((AccountTier)4, scene.Account.Tier);
                Assert.Equal(12u, scene.Account.Rank);
            }
        }

        [Fact]
        public void J11_a_failed_reply_is_reported_with_its_type_and_code_and_the_callback_still_runs()
        {
            // A nonzero result code in the login reply makes the login fail.
            using (var server = new StandInServer("MC_LOGIN_RES.result = 104\n"))
            using (var scene = new NetScene(server.Port))
            {
                bool? result = null;
                BBNet.handler.ReqLogin(0, "player", string.Empty, r => result = r);
                Assert.True(NetScene.Until(() => result != null));
                Assert.False(result.Value);
                Assert.False(scene.Login.loginVal_.IsLoginSuccess);
                Assert.True(NetScene.Until(() => FacebookManager.instance.LoggedEvents.Count > 0));
                // Exactly one event is logged, naming the packet and the error.
                Assert.Equal(new[] { "ErrorPacketType_1502_Error_ERR_WRONG_PASSWORD" }, FacebookManager.instance.LoggedEvents);
                // This error leaves the login error publisher at SUCCESS; the code below does
                // reach it.
                Assert.Equal(Error.SUCCESS, scene.Login.LoginErrorVal.LoginError);

                // the login path's own error: the account is not there yet
                File.WriteAllText(server.World, "MC_LOGIN_RES.result = 601\n");
                // The rewritten world applies to the next reply; result is reset so Until waits
                // for the new callback.
                result = null;
                BBNet.handler.ReqLogin(0, "player", string.Empty, r => result = r);
                Assert.True(NetScene.Until(() => result != null));
                Assert.Equal(Error.ERR_ACCOUNT_NOT_FOUND, scene.Login.LoginErrorVal.LoginError);

                // Server wait is set directly on the general publisher and read back both ways.
                scene.General.SetServerWait(true);
                Assert.True(scene.General.ServerWaitVal.IsWait);
                scene.General.SetServerWait(false);
                Assert.False(scene.General.ServerWaitVal.IsWait);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void The_replies_fill_the_owners_characters_weapons_and_skills_and_an_equipped_weapon_is_the_characters()
        {
            // Characters 1001 and 1002, the second with slot item 7002; four inventory items of
            // differing index; and a select reply naming 1002.
            string world = "MC_LIST_CHARACTER_RES.list[0].char_id = 1001\nMC_LIST_CHARACTER_RES.list[0].char_index = 1\n"
                + "MC_LIST_CHARACTER_RES.list[1].char_id = 1002\nMC_LIST_CHARACTER_RES.list[1].char_index = 2\nMC_LIST_CHARACTER_RES.list[1].slot_item_id[0] = 7002\n"
                + "MC_LIST_INVENTORY_RES.list[0].item_id = 7001\nMC_LIST_INVENTORY_RES.list[0].item_index = 50101\n"
                + "MC_LIST_INVENTORY_RES.list[1].item_id = 7002\nMC_LIST_INVENTORY_RES.list[1].item_index = 50201\n"
                + "MC_LIST_INVENTORY_RES.list[2].item_id = 7003\nMC_LIST_INVENTORY_RES.list[2].item_index = 30001\n"
                + "MC_LIST_INVENTORY_RES.list[3].item_id = 7004\nMC_LIST_INVENTORY_RES.list[3].item_index = 6001\nMC_SELECT_CHARACTER_RES.curr_char_id = 1002\n";
            using (var server = new StandInServer(world))
            using (var scene = new NetScene(server.Port))
            {
                var results = new System.Collections.Generic.List<bool>();
                BBNet.handler.ReqCharacterList(results.Add);
                BBNet.handler.ReqInventoryList(results.Add);
                // Uses item 7001 on character 1001, sent together with the two list requests.
                BBNet.handler.ReqUseItem(7001, 1001, results.Add);
                // Until waits for all three callbacks, in whatever order they complete.
                Assert.True(NetScene.Until(() => results.Count == 3));
                IListValue chars = scene.Store.GetList("_General.Owner.CharList");
                IListValue weapons = scene.Store.GetList("_General.Owner.Weapon");
                var rep = scene.Store.GetSingle("_General.Owner.RepChar") as ICharacterValue;

                Assert.Equal(new[] { true, true, true }, results);
                Assert.Equal(2, chars.Count);
                // Items of index 50101 and 50201 land in the weapon list, and 30001 in the skill
                // list.
                Assert.Equal(new ulong[] { 7001, 7002 }, new[] { (weapons.Get(0) as IItemValue).ItemID, (weapons.Get(1) as IItemValue).ItemID });
                Assert.Equal(30001u, (scene.Store.GetList("_General.Owner.Skill").Get(0) as ISkillValue).SkillIndex);
                // Character 1002's slot item 7002 gives it that item's index, 50201, as weapon
                // index.
                Assert.Equal(50201u, (chars.Get(1) as ICharacterValue).WeaponIndex);
                // After the use item, the representative character is 1001 holding weapon 7001.
                Assert.Equal(1001ul, rep.CharID);
                Assert.Equal(7001ul, rep.WeaponID);

                // Selecting 1002 makes it the representative character.
                BBNet.handler.ReqCharacterSelect(1002, results.Add);
                Assert.True(NetScene.Until(() => results.Count == 4));
                Assert.Equal(1002ul, (scene.Store.GetSingle("_General.Owner.RepChar") as ICharacterValue).CharID);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J12_OnDisConnect_closes_and_a_server_that_goes_away_is_noticed()
        {
            // Not in a using block, so the server can be disposed partway through the test.
            var server = new StandInServer("");
            using (var scene = new NetScene(server.Port))
            {
                Assert.True(BBNet.handler.Connected);
                BBNet.handler.OnDisConnect();
                Assert.False(BBNet.handler.Connected);
                bool? result = null;
                BBNet.handler.ReqCheckReward(r => result = r);
                // After OnDisConnect a request fails at once through its callback, before any
                // frame runs.
                Assert.False(result);

                // Reconnecting by address and port returns true, and a few frames let the link
                // settle.
                Assert.True(BBNet.handler.Connect("127.0.0.1", server.Port));
                Host.Run(0.2f, 1f / 30f);
                // Disposing the server drops the connection; Until waits for Connected to turn
                // false.
                server.Dispose();
                Assert.True(NetScene.Until(() => !BBNet.handler.Connected));
                // A further second of frames after the loss must raise no exception.
                Host.Run(1f, 1f / 30f);
                Assert.Empty(Host.Exceptions);
            }
        }
    }
}
