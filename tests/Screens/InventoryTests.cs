/*
 * Runs the inventory publisher in a logged-in scene. World sets the login data (inventory cap 100,
 * gold 1000, ruby 50), one character with item 7001 in a slot, and six inventory items. The facts
 * call the publisher's selection methods directly and feed server replies through Push. Push
 * rewrites the server's world file so that the replies follow the next keep-alive, then blocks
 * until the last of them has been logged. Only after that do the facts read the lists, equip
 * marks, account currency and result values.
 */
using System;
using System.IO;
using System.Linq;
using Tests.Net;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The inventory jobs through example/'s first scene: a logged-in account (its Knight holds the
    /// sword 7001), then item replies the stand-in server pushes after a keep-alive.
    /// </summary>
    public class InventoryTests
    {
        /// <summary>
        /// Six items by index. The assertions show them sorted into weapons (7001, 7006), skins
        /// (7004) and materials (7005, 7007); 7003 is in the whole list only.
        /// </summary>
        const string World = "MC_LOGIN_RES.max_inventory_count = 100\nMC_LOGIN_RES.gold = 1000\nMC_LOGIN_RES.ruby = 50\n"
            + "MC_LIST_CHARACTER_RES.list[0].char_id = 1001\nMC_LIST_CHARACTER_RES.list[0].char_index = 1\nMC_LIST_CHARACTER_RES.list[0].slot_item_id[0] = 7001\n"
            + "MC_LIST_INVENTORY_RES.list[0].item_id = 7001\nMC_LIST_INVENTORY_RES.list[0].item_index = 50101\n"
            + "MC_LIST_INVENTORY_RES.list[1].item_id = 7003\nMC_LIST_INVENTORY_RES.list[1].item_index = 30001\n"
            + "MC_LIST_INVENTORY_RES.list[2].item_id = 7004\nMC_LIST_INVENTORY_RES.list[2].item_index = 6001\n"
            + "MC_LIST_INVENTORY_RES.list[3].item_id = 7005\nMC_LIST_INVENTORY_RES.list[3].item_index = 40001\n"
            + "MC_LIST_INVENTORY_RES.list[4].item_id = 7006\nMC_LIST_INVENTORY_RES.list[4].item_index = 50102\n"
            + "MC_LIST_INVENTORY_RES.list[5].item_id = 7007\nMC_LIST_INVENTORY_RES.list[5].item_index = 9001\n";

        /// <summary>
        /// Looks the component up afresh on each read.
        /// </summary>
        static InventoryPagePublisher Inv { get { return StartScene.At("Publishers/Inventory").GetComponent<InventoryPagePublisher>(); } }

        /// <summary>
        /// Item ids in list order, for comparing a whole list in one assertion.
        /// </summary>
        static ulong[] Ids(ListValue list) { return Enumerable.Range(0, list.Count).Select(i => (list.Get(i) as IItemValue).ItemID).ToArray(); }

        static ItemValue Item(ListValue list, int i) { return list.Get(i) as ItemValue; }

        /// <summary>
        /// The server pushes the given replies (world lines) after the next keep-alive, which the game
        /// sends now; returns once the last one has gone out and a few frames have run.
        /// </summary>
        static void Push(StartScene scene, string lines)
        {
            // Takes the last line that starts with "push " and drops those five characters. For
            // "push MC_LIST_INVENTORY_RES\npush MC_ENCHANT_AITEM_RES\n..." it yields
            // MC_ENCHANT_AITEM_RES. With no push line, Last throws.
            string last = lines.Split('\n').Last(l => l.StartsWith("push ")).Substring(5);
            // Counts log lines that contain "-> NAME ", reading the log under a lock on the log
            // itself. The trailing space keeps a name from matching a longer name that starts the
            // same way.
            Func<int> sent = () => { lock (scene.Server.Log) return scene.Server.Log.Count(l => l.Contains("-> " + last + " ")); };
            // Taking the count first means an earlier push of the same reply cannot end the wait.
            int before = sent();
            // The whole world is rewritten as the base World plus the given lines. Each "push "
            // becomes "after CM_KEEP_ALIVE_REQ push ", so the replies are tied to the keep-alive,
            // while field lines pass through unchanged.
            File.WriteAllText(scene.Server.World, World + lines.Replace("push ", "after CM_KEEP_ALIVE_REQ push "));
            BBNet.handler.KeepAlive();
            Assert.True(NetScene.Until(() => sent() > before));
            scene.Requests("");
        }

        [Fact]
        public void J26_the_inventory_fills_the_lists_and_using_a_weapon_moves_the_equip_mark_and_arms_the_character()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                InventoryPagePublisher inv = Inv;
                Assert.Equal(new ulong[] { 7001, 7003, 7004, 7005, 7006, 7007 }, Ids(inv.WholeItemList));
                Assert.Same(StoreManager.instance.GetList("_General.Owner.Weapon"), inv.WeaponList);
                Assert.Equal(new ulong[] { 7001, 7006 }, Ids(inv.WeaponList));
                Assert.Equal(new ulong[] { 7004 }, Ids(inv.SkinList));
                Assert.Equal(new ulong[] { 7005, 7007 }, Ids(inv.MaterialItemList));
                // 7006 (index 50102) has grade 2.
                Assert.Equal(2u, (uint)Item(inv.WeaponList, 1).Grade);

                // Using a skin changes nothing; using the long sword on the Knight moves the mark from the selected sword.
                inv.SetSelectEquipItem(Item(inv.WeaponList, 0));
                // Using 7004, a skin, with no target character leaves the equip mark on the
                // selected sword and the two materials in place.
                Push(scene, "push MC_USE_AITEM_RES\nMC_USE_AITEM_RES.item_id = 7004\n");
                Assert.True(Item(inv.WeaponList, 0).IsEquip);
                Assert.Equal(2, inv.MaterialItemList.Count);
                // Using 7006 on character 1001 moves the mark from 7001 to 7006 in both lists. The
                // Knight now holds 7006 at index 50102, and the materials and the equip selection
                // are cleared.
                Push(scene, "push MC_USE_AITEM_RES\nMC_USE_AITEM_RES.item_id = 7006\nMC_USE_AITEM_RES.target_char_id = 1001\n");
                Assert.Equal(new[] { false, true }, new[] { Item(inv.WeaponList, 0).IsEquip, Item(inv.WeaponList, 1).IsEquip });
                Assert.True(Item(inv.WholeItemList, 4).IsEquip);
                ICharacterValue knight = StartScene.Store<ICharacterValue>("_General.Owner.RepChar");
                Assert.Equal(new ulong[] { 7006, 50102 }, new ulong[] { knight.WeaponID, knight.WeaponIndex });
                Assert.Equal(0, inv.MaterialItemList.Count);
                Assert.Equal(0u, inv.EquipSelectItemVal.ItemIndex);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J27_picked_stones_are_spent_by_an_enhance_that_shows_the_item_the_server_raised_and_costs_its_gold()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                InventoryPagePublisher inv = Inv;
                // Picks 7001 as the item to enhance, then adds and removes stones. These calls
                // leave 7005 picked as a stone and 7007 still in the material list.
                inv.SetSelectEquipItem(Item(inv.WholeItemList, 0));
                inv.SetConsumeItem(Item(inv.WholeItemList, 3));
                inv.RemoveMaterial(Item(inv.WholeItemList, 3));
                inv.SetConsumeItem(Item(inv.WholeItemList, 5));
                inv.RemoveConsumeItem(Item(inv.WholeItemList, 5));
                Assert.Equal(new ulong[] { 7005 }, Ids(inv.ConsumeItemList));
                Assert.Equal(new ulong[] { 7007 }, Ids(inv.MaterialItemList));

                // The server sends the raised item with the list first, as the publisher expects; a refused enhance shows nothing.
                Push(scene, "push MC_ENCHANT_AITEM_RES\nMC_ENCHANT_AITEM_RES.result = 7\n");
                Assert.False(inv.EnhanceResultVal.Result);
                // The inventory list with 7001 at level 2 goes out before the enchant reply. Gold
                // falls from 1000 to 700 after paying 300, the enhanced item shows index 50101 at
                // level 2, and the picks are cleared.
                Push(scene, "MC_LIST_INVENTORY_RES.list[0].item_level = 2\npush MC_LIST_INVENTORY_RES\npush MC_ENCHANT_AITEM_RES\nMC_ENCHANT_AITEM_RES.enchanted_item_id = 7001\n"
                    + "MC_ENCHANT_AITEM_RES.cost_gold = 300\n");
                Assert.True(inv.EnhanceResultVal.Result);
                Assert.Equal(700u, StartScene.Store<IAccountValue>("_General.Owner.Account").Gold);
                Assert.Equal(new uint[] { 50101, 2 }, new[] { inv.EnhanceItemVal.ItemIndex, inv.EnhanceItemVal.Level });
                Assert.Equal(0, inv.ConsumeItemList.Count);
                Assert.Equal(0, inv.MaterialItemList.Count);
                Assert.Equal(0u, inv.EquipSelectItemVal.ItemIndex);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J27_a_rune_socketed_and_removed_shows_on_the_selected_item_its_removal_costs_a_sold_stone_pays_and_an_evolve_shows_the_new_item()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                InventoryPagePublisher inv = Inv;
                // Selects 7006, the fifth item of the whole list.
                inv.SetSelectItem(Item(inv.WholeItemList, 4));
                // The relist puts rune 40001 in 7006's socket 1 before the socket reply names that
                // slot, so the selected item shows the rune.
                Push(scene, "MC_LIST_INVENTORY_RES.list[4].socketed_item_index[1] = 40001\npush MC_LIST_INVENTORY_RES\npush MC_SOCKET_ARUNE_RES\n"
                    + "MC_SOCKET_ARUNE_RES.target_item_id = 7006\nMC_SOCKET_ARUNE_RES.socket_slot = 1\n");
                Assert.Equal(40001u, inv.SelectItemVal.Sockets[1]);
                // Removing the rune empties socket 1 and costs 100 gold and 10 ruby.
                Push(scene, "push MC_DESTROY_SOCKETED_RUNE_RES\nMC_DESTROY_SOCKETED_RUNE_RES.target_item_id = 7006\nMC_DESTROY_SOCKETED_RUNE_RES.socket_slot = 1\n"
                    + "MC_DESTROY_SOCKETED_RUNE_RES.cost_gold = 100\nMC_DESTROY_SOCKETED_RUNE_RES.cost_ruby = 10\n");
                Assert.Equal(0u, inv.SelectItemVal.Sockets[1]);

                // Selling 7007 for 150 leaves 7005 as the only material. Gold is 1000 - 100 + 150
                // = 1050 and ruby is 50 - 10 = 40.
                Push(scene, "push MC_SELL_AITEM_RES\nMC_SELL_AITEM_RES.item_id = 7007\nMC_SELL_AITEM_RES.accquired_gold = 150\n");
                Assert.Equal(new ulong[] { 7005 }, Ids(inv.MaterialItemList));
                IAccountValue account = StartScene.Store<IAccountValue>("_General.Owner.Account");
                Assert.Equal(new uint[] { 1050, 40 }, new[] { account.Gold, account.Ruby });

                // The relist gives 7001 index 50102 before the evolve reply lists 7001 as
                // acquired, so the evolved item shows 50102.
                Push(scene, "MC_LIST_INVENTORY_RES.list[0].item_index = 50102\npush MC_LIST_INVENTORY_RES\npush MC_EVOLVE_AITEM_RES\n"
                    + "MC_EVOLVE_AITEM_RES.accquired_item_list[0].item_id = 7001\n");
                Assert.True(inv.EvolveResultVal.Result);
                Assert.Equal(50102u, inv.EvolveItemVal.ItemIndex);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J28_the_login_gives_the_inventory_cap_and_an_extension_the_new_one_for_its_rubies()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                // The cap of 100 comes from the login reply. Extending to 110 costs 20 ruby: 50 -
                // 20 = 30.
                Assert.Equal(100u, Inv.InventoryVal.MaxCount);
                Push(scene, "push MC_EXTEND_INVENTORY_RES\nMC_EXTEND_INVENTORY_RES.new_max_inventory_count = 110\nMC_EXTEND_INVENTORY_RES.cost_ruby = 20\n");
                Assert.Equal(110u, Inv.InventoryVal.MaxCount);
                Assert.Equal(30u, StartScene.Store<IAccountValue>("_General.Owner.Account").Ruby);
            }
        }
    }
}
