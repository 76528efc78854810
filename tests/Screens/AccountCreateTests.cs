/*
 * Drives the first-run character creation flow through text commands passed to Program.Run. It
 * runs against a StartScene whose replies are shaped by lines of the form reply.field = value.
 * Open logs in, waits for the tutorial overlay, then walks through choosing a card, confirming the
 * purchase and setting the nickname. The two tests then confirm the start character and follow the
 * chain that comes after it: once with the default replies and once with a refused purchase.
 */
using System.IO;
using System.Linq;
using Tests.Net;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The first-run character creation page of example/'s first scene.
    /// </summary>
    public class AccountCreateTests
    {
        /// <summary>An account without characters; the list is the server's once the start character is bought.</summary>
        const string NewCharacters = "MC_LOGIN_RES.char_count = 0\nMC_SELECT_CHARACTER_RES.curr_char_id = 1001\n" + StartScene.TwoCharacters;

        static void Run(string line) { Program.Run(line); }

        /// <summary>Logs in (the page opens), confirms its first card and types a nickname.</summary>
        static void Open(string nickname)
        {
            Run("set UI/LoginPage/IdInput UIInput value newbie");
            Run("call UI/LoginPage UILoginController OnLogin");
            // The result is not checked here; a later assert fails if the overlay never shows.
            NetScene.Until(() => StartScene.Shown("UI/CharacterCreatePage/TutorialOverlay"));
            Run("call UI/CharacterCreatePage UICharacterCreateController OnClickCharacterSelectButton");
            Run("call UI/CharacterCreatePage UICharacterCreateController OnClickCharacterBuyConfirmBtn");
            Run("set UI/CharacterCreatePage/NickNamePopup/Input UIInput value " + nickname);
            Run("call UI/CharacterCreatePage UICharacterCreateController OnClickSetNickNameBtn");
        }

        [Fact]
        public void J15_a_new_player_picks_a_free_character_names_the_account_and_the_setup_chain_reaches_the_main_page()
        {
            using (var scene = new StartScene(NewCharacters))
            {
                Open("Newbie");
                Assert.False(StartScene.Shown("UI/LoginPage"));
                // The first three cards of the store's card list, in order.
                Assert.Equal(new[] { "Knight", "Ninja", "Monk" }, Enumerable.Range(0, 3).Select(i => (StoreManager.instance.GetList("Pages.Character.CardList").Get(i) as ICharacterCardValue).CharName));
                Assert.Equal(3, StartScene.At("UI/CharacterCreatePage/Cards/Grid").transform.childCount);
                Assert.Equal(1u, StartScene.Store<IDisplayCharacterValue>("Pages.Character.DisplayCharacter").CharIdx);
                Assert.False(StartScene.Shown("UI/CharacterCreatePage/ConfirmPopup"));
                Assert.True(StartScene.Shown("UI/TutorialProgress/Progress_1"));
                Assert.True(StartScene.Shown("UI/CharacterCreatePage/Create"));
                // The tutorial flag is on while this page runs, and it must be off once the chain
                // reaches the main page.
                Assert.True(UIStaticValue.IsTutorial);

                Run("call UI/CharacterCreatePage UICharacterCreateController OnClickTutorialBuyCharacterConfirmBtn");
                Assert.True(NetScene.Until(() => StartScene.Shown("UI/MainPage")));

                Assert.False(StartScene.Shown("UI/CharacterCreatePage"));
                Assert.Equal("Newbie", StartScene.Store<IAccountValue>("_General.Owner.Account").Nick);
                // The buy request can be recorded after the main page shows, so this waits instead
                // of checking once.
                Assert.True(NetScene.Until(() => scene.Received("CM_BUY_APRODUCT_REQ", "product_index=2001")));
                Assert.Equal(7001ul, StartScene.Store<ICharacterValue>("_General.Owner.RepChar").WeaponID);
                Assert.Equal(new uint[] { 50101, 50201 }, new[] { StartScene.Character(0).WeaponIndex, StartScene.Character(1).WeaponIndex });
                Assert.Equal(2, scene.Requests("CM_USE_AITEM_REQ"));
                Assert.Equal(1, scene.Requests("CM_CHECK_REWARD_REQ"));
                Assert.Equal(3, StoreManager.instance.GetList("Pages.Tourney.TypeInfoList").Count);
                Assert.Contains("FirstChar_1", FacebookManager.instance.LoggedEvents);
                Assert.Contains("InitIGAWorks", IGAWorksManager.Instance.Calls);
                Assert.False(UIStaticValue.IsTutorial);
                // No exception may be thrown in any frame of the whole flow.
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_refused_start_character_disconnects_and_stops_the_chain()
        {
            // A purchase reply with result 1 is the only change from the default replies.
            using (var scene = new StartScene("MC_LOGIN_RES.char_count = 0\nMC_BUY_APRODUCT_RES.result = 1\n"))
            {
                Open("Newbie");
                Run("call UI/CharacterCreatePage UICharacterCreateController OnClickTutorialBuyCharacterConfirmBtn");

                // The refusal ends in a disconnect, and no character list is requested afterwards.
                Assert.True(NetScene.Until(() => !BBNet.handler.Connected));
                Assert.Equal(0, scene.Requests("CM_LIST_CHARACTER_REQ"));
                Assert.False(StartScene.Waiting);
                Assert.False(StartScene.Shown("UI/MainPage"));
                // The chain stops before it clears the static tutorial flag, so the test clears it
                // itself to keep it from carrying into later tests.
                UIStaticValue.IsTutorial = false;
            }
        }
    }
}
