/*
 * Logs in through a StartScene built from the example world and reads what the login chain's
 * assassin check left in the store: the opponent list under Pages.Assassin.OpponentList and the
 * start flag under Pages.Assassin.Start. The first test expects one opponent with its name,
 * account id and first item and skill indexes. The second empties the list and expects the flag
 * off.
 */
using Tests.Start;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// J53: the login chain's assassin check leaves the opponents and the start flag in the store.
    /// </summary>
    public class AssassinTests
    {
        [Fact]
        public void The_assassin_check_fills_the_opponents_and_the_start_flag()
        {
            using (var scene = new StartScene(StartScene.ExampleWorld))
            {
                Assert.True(scene.LogIn("hero"));

                IListValue opponents = StoreManager.instance.GetList("Pages.Assassin.OpponentList");
                Assert.Equal(1, opponents.Count);
                // List entries come back untyped, so each is cast to IAssassinOpponent before its
                // fields are read.
                var o = (IAssassinOpponent)opponents.Get(0);
                Assert.Equal("Shadow", o.AccountName);
                Assert.Equal(20002ul, o.AccountID);
                Assert.Equal(50201u, o.ItemIndexes[0]);
                Assert.Equal(30001u, o.SkillIndexes[0]);
                Assert.True(StartScene.Store<IAssassinStart>("Pages.Assassin.Start").IsAbleAssassinStart);
            }
        }

        [Fact]
        public void No_opponent_found_means_no_assassin_start()
        {
            // The extra line appended to the example world sets that response's list count to 0,
            // so the check finds no opponent.
            using (var scene = new StartScene(StartScene.ExampleWorld + "MC_CHECK_ASSASSIN_MODE_RES.list.count = 0\n"))
            {
                Assert.True(scene.LogIn("hero"));

                Assert.Equal(0, StoreManager.instance.GetList("Pages.Assassin.OpponentList").Count);
                Assert.False(StartScene.Store<IAssassinStart>("Pages.Assassin.Start").IsAbleAssassinStart);
            }
        }
    }
}
