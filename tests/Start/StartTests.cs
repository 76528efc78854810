/*
 * StartScene builds the loaded scene for each test. It starts a server with the given world text,
 * points the network resources at a fresh temp directory and that server's port, sets the
 * PlayerPrefs file and loads scene.txt. Dispose resets the UI page and closes both the directory
 * and the server. The static helpers find objects by slash path, read store values and read the
 * message and wait values, and LogIn drives the login page. StartTests uses these to check the
 * login page, the login chain, start weapons and the lack-of-gold popup.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Tests.Net;
using UnityEngine;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The first scene as example/ builds it (example/scene.txt through its loader), the game's
    /// Resources pointed at a stand-in server that answers from the given world.
    /// </summary>
    class StartScene : IDisposable
    {
        /// <summary>
        /// A GUID gives each scene its own resource directory.
        /// </summary>
        readonly string dir_ = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        public readonly StandInServer Server;
        /// <summary>
        /// The example world is read once and resolved against the test binary's directory.
        /// </summary>
        public static readonly string ExampleWorld = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/server/world.txt"));
        /// <summary>A world of two weaponless characters whose start weapons are in the inventory.</summary>
        public const string TwoCharacters = "MC_LIST_CHARACTER_RES.list[0].char_id = 1001\nMC_LIST_CHARACTER_RES.list[0].char_index = 1\n"
            + "MC_LIST_CHARACTER_RES.list[1].char_id = 1002\nMC_LIST_CHARACTER_RES.list[1].char_index = 2\n"
            + "MC_LIST_INVENTORY_RES.list[0].item_id = 7001\nMC_LIST_INVENTORY_RES.list[0].item_index = 50101\n"
            + "MC_LIST_INVENTORY_RES.list[1].item_id = 7002\nMC_LIST_INVENTORY_RES.list[1].item_index = 50201\n";

        /// <summary>
        /// The account of a world that does not set MC_LOGIN_RES.char_count holds characters. PlayerPrefs
        /// are kept in prefsFile, if given, as example/ keeps them.
        /// </summary>
        public StartScene(string world, string prefsFile = null)
        {
            // char_count = 1 goes ahead of the world's own lines.
            Server = new StandInServer("MC_LOGIN_RES.char_count = 1\n" + world);
            NetScene.UseResources(dir_, Server.Port);
            Host.PlayerPrefsFile = prefsFile;
            Program.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scene.txt"));
        }

        public static GameObject At(string path)
        {
            // Splitting into at most two parts keeps the rest as one path; for example,
            // "UI/LoginPage/IdInput" gives root "UI" and Find path "LoginPage/IdInput".
            string[] names = path.Split(new[] { '/' }, 2);
            // First throws if no parentless object has that name.
            Transform root = Host.Objects.First(o => o.transform.parent == null && o.name == names[0]).transform;
            // A child that is not found makes Find return null, so reading gameObject then throws.
            return names.Length > 1 ? root.Find(names[1]).gameObject : root.gameObject;
        }

        /// <summary>
        /// activeInHierarchy is false when the object or any of its parents is inactive.
        /// </summary>
        public static bool Shown(string path) { return At(path).activeInHierarchy; }

        /// <summary>
        /// Types the id, presses the enter button and runs frames until the main page or the button
        /// shows; true for the main page.
        /// </summary>
        public bool LogIn(string id)
        {
            Program.Run("set UI/LoginPage/IdInput UIInput value " + id);
            Program.Run("call UI/LoginPage UILoginController OnLogin");
            // Waiting for either outcome lets a refused login end as soon as the enter button
            // shows again.
            NetScene.Until(() => Shown("UI/MainPage") || Shown("UI/LoginPage/EnterButton"));
            return Shown("UI/MainPage");
        }

        /// <summary>How many requests of that name reached the server, after a few more frames.</summary>
        public int Requests(string name)
        {
            // Ten 1/30 s frames, each followed by 10 ms of sleep, let requests still in flight
            // arrive before counting.
            for (int i = 0; i < 10; i++) { Host.Step(1f / 30f); Thread.Sleep(10); }
            // The trailing space in the match keeps a name from also counting requests whose names
            // merely begin with it.
            lock (Server.Log) return Server.Log.Count(l => l.Contains("<- " + name + " "));
        }

        /// <summary>Whether a request of that name carrying every given field text has reached the server.</summary>
        public bool Received(string name, params string[] fields)
        {
            // Unlike Requests, no frames are run first, and every field must be a substring of the
            // same log line.
            lock (Server.Log) return Server.Log.Any(l => l.Contains("<- " + name + " ") && fields.All(l.Contains));
        }

        /// <summary>Whether the scene's wait overlay value is up.</summary>
        public static bool Waiting { get { return At("Publishers/Values").GetComponent<ServerWaitValue>().IsWait; } }

        /// <summary>The client message the scene's message value holds.</summary>
        public static eClientMsg Message { get { return At("Publishers/Values").GetComponent<ClientMsgValue>().ClientMsg; } }

        /// <summary>
        /// A value that is not a T comes back as null.
        /// </summary>
        public static T Store<T>(string path) where T : class { return StoreManager.instance.GetSingle(path) as T; }

        public static ICharacterValue Character(int i) { return StoreManager.instance.GetList("_General.Owner.CharList").Get(i) as ICharacterValue; }

        public void Dispose()
        {
            // UIPage is static, so it is reset to keep one test's page from carrying into the next
            // scene.
            UIStaticValue.UIPage = eUIPage.None;
            NetScene.Close(dir_);
            Server.Dispose();
        }
    }

    public class StartTests
    {
        [Fact]
        public void J08_the_first_scene_loads_tables_and_language_connects_and_shows_the_login_page_with_the_last_account()
        {
            string prefs = Path.GetTempFileName();
            // The first scene logs in as ranger7 with the prefs file; the second reuses that file
            // with an empty world to see the last account restored.
            using (var scene = new StartScene(StartScene.ExampleWorld, prefs)) Assert.True(scene.LogIn("ranger7"));
            using (var scene = new StartScene("", prefs))
            {
                Assert.True(BBNet.handler.Connected);
                Assert.Equal("Not enough gold.", Localization.Get("LackGold"));
                // Character 1's start weapon in the data table is 50101.
                Assert.Equal(50101u, BBDataTable.DataTablePublisher.Instance.GetCharacterStartWeapon(1));
                Assert.True(StartScene.Shown("UI/LoginPage/EnterButton"));
                Assert.Equal("ranger7", StartScene.At("UI/LoginPage/IdInput").GetComponent<UIInput>().value);
                Assert.False(StartScene.Shown("UI/LoginPage/Loading"));
                Assert.False(StartScene.Shown("UI/MainPage"));
                Assert.Empty(Host.Exceptions);
            }
            // The prefs file is deleted only when every assert has passed.
            File.Delete(prefs);
        }

        [Fact]
        public void J09_a_typed_id_logs_in_through_the_chain_to_the_main_page_and_a_weaponless_character_gets_its_start_weapon()
        {
            using (var scene = new StartScene(StartScene.ExampleWorld))
            {
                Assert.True(scene.LogIn("hero"));

                Assert.False(StartScene.Shown("UI/LoginPage"));
                Assert.Equal(eUIPage.Main, UIStaticValue.UIPage);
                Assert.Equal(10001ul, StartScene.Store<IAccountValue>("_General.Owner.Account").AccountID);
                Assert.Equal(new ulong[] { 7001, 7002 }, new[] { StartScene.Character(0).WeaponID, StartScene.Character(1).WeaponID });
                Assert.Equal(2, StoreManager.instance.GetList("_General.Owner.Weapon").Count);
                Assert.Equal(7001ul, StartScene.Store<ICharacterValue>("_General.Owner.RepChar").WeaponID);
                Assert.Equal(1, scene.Requests("CM_USE_AITEM_REQ"));
                Assert.Equal(1, scene.Requests("CM_CHECK_ASSASSIN_MODE_REQ"));
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_refused_login_shows_the_button_and_the_input_again()
        {
            // A login result of 104 is refused.
            using (var scene = new StartScene("MC_LOGIN_RES.result = 104\n"))
            {
                Assert.False(scene.LogIn("hero"));

                Assert.True(StartScene.Shown("UI/LoginPage/EnterButton"));
                Assert.True(StartScene.Shown("UI/LoginPage/IdInput"));
                Assert.False(StartScene.Shown("UI/LoginPage/Loading"));
                Assert.Equal(0, scene.Requests("CM_LIST_CHARACTER_REQ"));
                // A refused login does not save LastAccount.
                Assert.False(PlayerPrefs.HasKey("LastAccount"));
            }
        }

        [Fact]
        public void A_representative_character_below_level_3_goes_to_the_main_page_without_the_assassin_check()
        {
            // The only character is level 2, which is below the level-3 check.
            using (var scene = new StartScene("MC_LIST_CHARACTER_RES.list[0].char_id = 1001\nMC_LIST_CHARACTER_RES.list[0].level = 2\n"))
            {
                Assert.True(scene.LogIn("hero"));
                Assert.Equal(0, scene.Requests("CM_CHECK_ASSASSIN_MODE_REQ"));
            }
        }

        [Fact]
        public void The_equip_loop_equips_one_character_at_a_time_until_none_lacks_a_weapon_and_the_chain_runs_once()
        {
            using (var scene = new StartScene(StartScene.TwoCharacters))
            {
                Assert.True(scene.LogIn("hero"));

                // Each weaponless character gets its start weapon through its own use-item
                // request, and the product list is asked for just once.
                Assert.Equal(new uint[] { 50101, 50201 }, new[] { StartScene.Character(0).WeaponIndex, StartScene.Character(1).WeaponIndex });
                Assert.Equal(2, scene.Requests("CM_USE_AITEM_REQ"));
                Assert.Equal(1, scene.Requests("CM_SYS_LIST_PRODUCT_REQ"));
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J11_a_lack_of_gold_message_opens_the_popup_and_its_confirm_the_shop_pages_gold_tab()
        {
            using (var scene = new StartScene(""))
            {
                // The message is sent straight in without logging in.
                M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.LackGold);
                Assert.True(StartScene.Shown("UI/ClientErrorPopup"));

                // Confirming the popup closes it and opens the shop on its gold tab.
                Program.Run("call UI/ClientErrorPopup ClientErrorPopupTwnBtnHandler OnConfirmBtn");
                Assert.False(StartScene.Shown("UI/ClientErrorPopup"));
                Assert.True(StartScene.Shown("UI/ShopPage/GoldTab"));
                Assert.False(StartScene.Shown("UI/ShopPage/RubyTab"));
                Assert.False(StartScene.Shown("UI/LoginPage"));
                Assert.Equal(eUIPage.Shop, UIStaticValue.UIPage);
            }
        }
    }
}
