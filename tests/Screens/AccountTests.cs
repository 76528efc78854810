/*
 * Tests the nickname, account link, character select and mode select screens. Each test sends text
 * commands to Program.Run and reads which pages show and what the store holds. Every test opens a
 * StartScene, some with reply overrides, and waits with NetScene.Until wherever the outcome
 * depends on a server reply. Nickname types a name into a page's popup and reports whether the
 * page accepted it before anything reaches the server.
 */
using System.Linq;
using Tests.Net;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The account and character screens of example/'s first scene: nickname, account link, character
    /// select, mode select.
    /// </summary>
    public class AccountTests
    {
        static void Run(string line) { Program.Run(line); }

        /// <summary>
        /// Returns true when the error label stays hidden. That means only that the page's own
        /// check passed; the server may still refuse the name.
        /// </summary>
        static bool Nickname(string page, string name)
        {
            // The name is quoted so that one with a space, such as "Hero Two", stays a single
            // value.
            Run("set UI/" + page + "/NickNamePopup/Input UIInput value \"" + name + "\"");
            // The error label is hidden first, so an error left from an earlier attempt is not
            // read as this attempt's.
            Run("active UI/" + page + "/NickNamePopup/Error false");
            // EmptyPage has its own controller; any other page name is sent to
            // UICharacterCreateController.
            Run("call UI/" + page + " " + (page == "EmptyPage" ? "UIEmptyPageController" : "UICharacterCreateController") + " OnClickSetNickNameBtn");
            return !StartScene.Shown("UI/" + page + "/NickNamePopup/Error");
        }

        [Fact]
        public void J16_a_new_nickname_goes_to_the_server_becomes_the_owners_and_runs_the_load_object()
        {
            // An empty string keeps every default reply.
            using (var scene = new StartScene(""))
            {
                Run("active UI/EmptyPage true");
                Assert.True(Nickname("EmptyPage", "Hero Two"));

                // The popup closes on acceptance, before the reply comes back.
                Assert.False(StartScene.Shown("UI/EmptyPage/NickNamePopup"));
                Assert.True(NetScene.Until(() => StartScene.Shown("UI/UILoad")));
                Assert.Equal("Hero Two", StartScene.Store<IAccountValue>("_General.Owner.Account").Nick);
                Assert.Contains("AccountLevel_Lv1", FacebookManager.instance.LoggedEvents);
                Assert.False(StartScene.Waiting);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void The_nickname_rule_allows_2_to_14_single_byte_characters_or_2_to_7_others_and_shows_the_error_otherwise()
        {
            using (var scene = new StartScene(""))
            {
                Run("active UI/EmptyPage true");
                // One character is too short, 15 single-byte characters are too long, and 8
                // double-byte characters are one too many.
                Assert.False(Nickname("EmptyPage", "A"));
                Assert.False(Nickname("EmptyPage", "abcdefghijklmno"));
                Assert.False(Nickname("EmptyPage", "가나다라마바사아"));
                Assert.True(StartScene.Shown("UI/EmptyPage/NickNamePopup"));
                // None of the refused names produced a request.
                Assert.Equal(0, scene.Requests("CM_CHANGE_NICKNAME_REQ"));

                // Seven double-byte characters and fourteen single-byte ones are the longest names
                // that pass.
                Assert.True(Nickname("EmptyPage", "가나다라마바사"));
                Assert.True(NetScene.Until(() => StartScene.Store<IAccountValue>("_General.Owner.Account").Nick == "가나다라마바사"));
                // The accepted name closed the popup, so it is opened again for the next try.
                Run("active UI/EmptyPage/NickNamePopup true");
                Assert.True(Nickname("EmptyPage", "abcdefghijklmn"));
                Assert.True(NetScene.Until(() => StartScene.Store<IAccountValue>("_General.Owner.Account").Nick == "abcdefghijklmn"));
            }
        }

        [Fact]
        public void A_refused_nickname_keeps_the_old_one_and_clears_the_wait()
        {
            using (var scene = new StartScene("MC_CHANGE_NICKNAME_RES.result = 1\n"))
            {
                Run("active UI/EmptyPage true");
                Nickname("EmptyPage", "Hero Two");
                // Checked straight after sending, before any frame has brought the reply.
                Assert.True(StartScene.Waiting);

                Assert.True(NetScene.Until(() => !StartScene.Waiting));
                Assert.Equal(1, scene.Requests("CM_CHANGE_NICKNAME_REQ"));
                Assert.False(StartScene.Shown("UI/UILoad"));
                // A refusal leaves the owner's nickname as it was.
                Assert.NotEqual("Hero Two", StartScene.Store<IAccountValue>("_General.Owner.Account").Nick);
            }
        }

        [Fact]
        public void J17_a_google_sign_in_links_the_account_with_its_token_and_shows_and_saves_the_link()
        {
            using (var scene = new StartScene(""))
            {
                Run("call UI/PageManager UIPageManager_M3 OnOptionPopup");
                // One frame passes between opening the popup and pressing the button.
                Host.Step(1f / 30f);
                Run("call UI/OptionPopup/AccountLink UIAccountLinkController GoogleLogin");

                Assert.True(NetScene.Until(() => StartScene.Shown("UI/OptionPopup/AccountLink/GoogleLinked")));
                Assert.False(StartScene.Shown("UI/OptionPopup/AccountLink/FacebookLinked"));
                Assert.Equal((int)eLoginType.Google, PlayerPrefs.GetInt("LoginType"));
                Assert.True(NetScene.Until(() => scene.Received("CM_LINK_ACCOUNT_REQ", "acct_type=1", "acct_passwd=gp:")));
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_refused_facebook_link_signs_out_and_shows_account_link_fail_and_the_saved_link_shows_on_opening()
        {
            using (var scene = new StartScene("MC_LINK_ACCOUNT_RES.result = 1\n"))
            {
                // Saved before the popup opens, so the Google mark can come only from the stored
                // value.
                PlayerPrefs.SetInt("LoginType", (int)eLoginType.Google);
                Run("call UI/PageManager UIPageManager_M3 OnOptionPopup");
                Assert.True(StartScene.Shown("UI/OptionPopup/AccountLink/GoogleLinked"));
                Run("call UI/OptionPopup/AccountLink UIAccountLinkController FacebookLogin");

                Assert.True(NetScene.Until(() => StartScene.Shown("UI/ClientErrorPopup")));
                Assert.Equal(eClientMsg.AccountLinkFail, StartScene.Message);
                // The refused link also signs out of Facebook and leaves the saved link type
                // unchanged.
                Assert.False(Facebook.Unity.FB.IsLoggedIn);
                Assert.False(StartScene.Shown("UI/OptionPopup/AccountLink/FacebookLinked"));
                Assert.Equal((int)eLoginType.Google, PlayerPrefs.GetInt("LoginType"));
            }
        }

        [Fact]
        public void J18_the_character_page_marks_and_centres_the_representative_characters_card_and_a_tap_moves_the_mark()
        {
            // The first listed character has index 3, so its card is the representative one the
            // page marks.
            using (var scene = new StartScene("MC_LIST_CHARACTER_RES.list[0].char_id = 3003\nMC_LIST_CHARACTER_RES.list[0].char_index = 3\nMC_LIST_CHARACTER_RES.list[0].slot_item_id[0] = 9\n"))
            {
                Assert.True(scene.LogIn("ranger7"));
                Run("active UI/CharacterSelectPage true");

                Assert.Equal(new Vector3(400, 0, 0), StartScene.At("UI/CharacterSelectPage/Cards/SelectEffect").transform.localPosition);
                // The panel's target is -400, the negative of the mark's x of 400.
                Assert.Equal(-400f, StartScene.At("UI/CharacterSelectPage/Cards").GetComponent<SpringPanel>().target.x);
                Assert.False(StartScene.Shown("UI/CharacterSelectPage/NotReady"));
                Assert.Equal(3u, StartScene.Store<IDisplayCharacterValue>("Pages.Character.DisplayCharacter").CharIdx);
                Run("call UI/CharacterSelectPage UICharacterSelectController SelectCharacter @UI/CharacterSelectPage/Cards/Grid/Ninja");
                // Tapping Ninja moves the mark; the panel target is not checked after the tap.
                Assert.Equal(new Vector3(200, 0, 0), StartScene.At("UI/CharacterSelectPage/Cards/SelectEffect").transform.localPosition);
                // Opened again with a card fewer, the page centres on the cards it holds now.
                Run("active UI/CharacterSelectPage false");
                // Knight is hidden while the page is closed, so reopening must lay out only the
                // remaining cards.
                Run("active UI/CharacterSelectPage/Cards/Grid/Knight false");
                Run("active UI/CharacterSelectPage true");
                Assert.Equal(-400f, StartScene.At("UI/CharacterSelectPage/Cards").GetComponent<SpringPanel>().target.x);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J19_the_start_button_opens_mode_select_centred_on_the_mode_of_the_owners_tier()
        {
            using (var scene = new StartScene(""))
            {
                // The tier is set directly on the store value before the start button is pressed.
                StartScene.Store<AccountValue>("_General.Owner.Account").Tier_ = AccountTier.Silver_1;
                Run("call UI/MainPage/StartButton UIBottonStartBtnClickController OnClickStartBtn");

                Assert.True(StartScene.Shown("UI/ModeSelectPage"));
                Assert.Equal(eUIPage.ModeSelect, UIStaticValue.UIPage);
                Assert.Equal(4, StartScene.Store<IModeScrollIndexValue>("Pages.Mode.ModeScroll").ModeIndex);
                // Silver_1 gives mode index 4, and the panel target is -(4 × 300 + 200) = -1400.
                Assert.Equal(-4 * 300f - 200f, StartScene.At("UI/ModeSelectPage/Modes").GetComponent<SpringPanel>().target.x);
                Assert.Empty(Host.Exceptions);
            }
        }
    }
}
