/*
 * Tests a store that resolves dot-separated paths to values and lists added under its object
 * hierarchy, a subscriber that binds to a value by path and reacts to its command-complete event,
 * and a list that appends, removes, sorts and clears items. Host.Reset runs in the constructor and
 * in Dispose, because xUnit makes a new instance for each test and disposes it afterwards.
 */
using System;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Store
{
    public class StoreTests : IDisposable
    {
        readonly StoreManager store;

        public StoreTests()
        {
            Host.Reset();
            store = new GameObject("Store").AddComponent<StoreManager>();
        }

        public void Dispose() { Host.Reset(); }

        [Fact]
        public void A_refresh_reaches_the_subscriber_bound_by_path_before_the_value_clears_itself()
        {
            var info = Rig.Add<CommandInfoValue>("Store/Pages/Battle/CommandInfo");
            var hud = new GameObject("CommandInfoHud");
            var shown = new GameObject("Shown");
            shown.SetActive(false);
            var label = new GameObject("Label").AddComponent<UILocalize>();
            var subs = hud.AddComponent<CommandInfoSubs>();
            Rig.Set(subs, "commandComplteObj", shown);
            Rig.Set(subs, "commandComplteLabel", label);
            subs.path = "Pages.Battle.CommandInfo";
            // The binding to subs._value is asserted only after one step of 0.02 seconds.
            Host.Step(0.02f);
            Assert.Same(info, subs._value);

            info.OnCommComplete("Combo_Spin");

            Assert.True(shown.activeSelf);
            Assert.Equal("Combo_Spin", label.key);
            // After notifying the subscriber, the value resets CommandComplete to an empty string.
            Assert.Equal(string.Empty, info.CommandComplete);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Paths_find_values_and_lists_and_an_unknown_path_finds_nothing()
        {
            var login = Rig.Add<LoginValue>("Store/Pages/Login");
            var chars = Rig.Add<ListValue>("Store/_General/Owner/CharList");

            Assert.Same(login, store.GetSingle("Pages.Login") as ILoginValue);
            Assert.Same(chars, store.GetList("_General.Owner.CharList"));
            Assert.Null(store.GetSingle("Pages.Nowhere"));
            // A path of the wrong kind yields null, so list paths and single-value paths are not
            // interchangeable.
            Assert.Null(store.GetList("Pages.Login"));
            Assert.Null(store.GetSingle("_General.Owner.CharList"));
        }

        [Fact]
        public void A_list_appends_selects_removes_sorts_and_clears_keeping_ids_at_positions()
        {
            var list = Rig.Add<ListValue>("Store/_General/Owner/Weapon");
            // Asking for the item at index Count appends a new one, giving IDs 100, 101 and 102.
            for (int i = 0; i < 3; i++) list.Get<ItemValue>(list.Count).ItemID_ = (ulong)(100 + i);

            Assert.Equal(3, list.Count);
            Assert.Equal(101UL, ((IItemValue)list.Select(1)).ItemID);
            Assert.Null(list.Get(3));

            list.Remove(1);
            list.Sort();
            Assert.Equal(2, list.Count);
            Assert.Equal(102UL, ((IItemValue)list.Get(1)).ItemID);
            // After Remove(1) and Sort, the item at position 1 (ID 102) has its object renamed to
            // "1".
            Assert.Equal("1", ((ItemValue)list.Get(1)).gameObject.name);

            list.Clear();
            Assert.Equal(0, list.Count);
            Assert.Null(list.Select(0));
        }
    }
}
