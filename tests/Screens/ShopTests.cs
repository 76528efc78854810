/*
 * ShopTests drives the shop and gift-box screens of the loaded scene by running scene commands
 * through Program.Run. Each test builds a StartScene from World plus extra lines that shape the
 * server's replies, then logs in as "hero". Product, Indexes and Store read values out of
 * StoreManager by dotted path. Buy repeats the page's purchase steps: it selects a product, opens
 * and confirms the buy popup, then waits for the wait overlay to drop. When a test appends to
 * scene.Server.World, it does so before the request whose reply it changes.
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
    /// The shop and the gift boxes through example/'s scene, logged in against the sample world (its
    /// catalogue, boxes and private shop), the player's picks made as the shop and box pages make them.
    /// </summary>
    public class ShopTests
    {
        /// <summary>
        /// World is the example world plus one line that sets the second free-product time to
        /// now+36000; the free-box test rewrites that exact text, so the two must stay in step.
        /// </summary>
        static readonly string World = Tests.Start.StartScene.ExampleWorld
            + "MC_LOGIN_RES.time_to_free_product[1] = now+36000\n";

        /// <summary>
        /// An entry that is not an IProductValue comes back as null, and Indexes would then throw
        /// on it.
        /// </summary>
        static IProductValue Product(string list, int i) { return StoreManager.instance.GetList(list).Get(i) as IProductValue; }
        /// <summary>
        /// The indexes are read in list order, so the asserts that use this check order as well as
        /// membership.
        /// </summary>
        static uint[] Indexes(string list) { var l = StoreManager.instance.GetList(list); return Enumerable.Range(0, l.Count).Select(i => Product(list, i).ProductIndex).ToArray(); }
        /// <summary>
        /// This forwards to StartScene.Store, which gives null when the single value is not a T.
        /// </summary>
        static T Store<T>(string path) where T : class { return StartScene.Store<T>(path); }

        /// <summary>The shop page selects the product, the buy popup opens and its confirm is pressed; the reply is waited for.</summary>
        static void Buy(string list, int i)
        {
            // The dotted list path becomes the slash path of the @Store reference; for example
            // ("Pages.Shop.Skin", 1) gives "@Store/Pages/Shop/Skin/1#ProductValue".
            Program.Run("call Publishers/Shop UIShopPublisher SetSelectProduct @Store/" + list.Replace('.', '/') + "/" + i + "#ProductValue");
            Program.Run("active UI/BuyPopup true");
            Program.Run("call UI/BuyPopup UIBuyPopupController OnClickConfirm");
            // Until reports false if the overlay is still up when it stops waiting, and the assert
            // then fails the test.
            Assert.True(NetScene.Until(() => !StartScene.Waiting));
        }

        [Fact]
        public void J20_the_product_list_sorts_the_catalogue_into_the_shop_lists_and_the_login_starts_the_free_box_countdown()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));

                // One product can sit in several lists: 10001 is in both Gacha and FreeGacha.
                Assert.Equal(new uint[] { 10001, 20001 }, Indexes("Pages.Shop.Gacha"));
                Assert.Equal(new uint[] { 10001 }, Indexes("Pages.Shop.FreeGacha"));
                // The gacha test gives the owner an inventory item with index 9001 so that this
                // product can be paid for with that ticket.
                Assert.Equal(9001u, Product("Pages.Shop.CashGacha", 0).GachaTicketIdx);
                Assert.Equal(new uint[] { 2002 }, Indexes("Pages.Shop.Character"));
                Assert.Equal(new uint[] { 2002, 3001 }, Indexes("Pages.Shop.Skin"));
                // Skin list entries keep the list order 2002, 3001, and their character indexes
                // are 2 and 1 respectively.
                Assert.Equal(new[] { 2u, 1u }, new[] { Product("Pages.Shop.Skin", 0).CharIndex, Product("Pages.Shop.Skin", 1).CharIndex });
                Assert.Equal(new uint[] { 4001 }, Indexes("Pages.Shop.Gold"));
                Assert.Equal(new uint[] { 51001 }, Indexes("Pages.Shop.Ruby"));
                Assert.Equal(new uint[] { 52001 }, Indexes("Pages.Shop.Package"));
                Assert.Equal(new uint[] { 8001 }, Indexes("Pages.Shop.EnchantStone"));
                IProductValue weapon = Product("Pages.Shop.Weapon", 0);
                // The weapon product carries its item index 50102, 7 usable days and character 1
                // in one value.
                Assert.Equal(new uint[] { 50102, 7, 1 }, new[] { weapon.ItemIndex, weapon.UsingDay, weapon.CharIndex });

                // Of the two free boxes, only the first is still counting down, at 5 hours left.
                var free = StoreManager.instance.GetList("Pages.Shop.FreeBox");
                Assert.Equal(2, free.Count);
                var first = free.Get(0) as IFreeProductValue;
                Assert.False(first.IsPossibleBuy);
                Assert.Equal(5, first.RemainHour);
                Assert.True((free.Get(1) as IFreeProductValue).IsPossibleBuy);
                // Host.Exceptions collects exceptions thrown during the scene's frames, so an
                // empty list means none were raised.
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void J21_a_confirmed_purchase_pays_the_cost_reports_the_result_and_gives_the_owner_what_it_bought()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                // Skin entry 1 is product 3001 for character 1.
                Buy("Pages.Shop.Skin", 1);

                Assert.Equal(1000u, Store<IAccountValue>("_General.Owner.Account").Gold);
                Assert.True(Store<IBuyResultValue>("Pages.Shop.BuyResult").ShopResult);
                // After the skin purchase, the character buy button no longer allows buying, and
                // the popup has closed itself.
                Assert.False(Store<ICharacterBuyButtonValue>("Pages.Shop.CharacterBuyButton").canBuy);
                Assert.False(StartScene.Shown("UI/BuyPopup"));

                // The Ninja comes with its dagger in hand.
                File.AppendAllText(scene.Server.World, "MC_BUY_APRODUCT_RES.accquired_char_list[0].char_id = 1003\nMC_BUY_APRODUCT_RES.accquired_char_list[0].char_index = 2\n"
                    + "MC_BUY_APRODUCT_RES.accquired_char_list[0].slot_item_id[0] = 7010\n"
                    + "MC_BUY_APRODUCT_RES.accquired_item_list[0].item_id = 7010\nMC_BUY_APRODUCT_RES.accquired_item_list[0].item_index = 50201\n");
                // Rubies are set to 500 so the character can be afforded; ending at 300 shows this
                // product took 200.
                Program.Run("set Store/_General/Owner/Account AccountValue Ruby_ 500");
                Buy("Pages.Shop.Character", 0);
                // The bought character lands at list index 2, with the id, index and weapon taken
                // from the reply lines appended above.
                Assert.Equal(new ulong[] { 1003, 2, 50201 }, new ulong[] { StartScene.Character(2).CharID, StartScene.Character(2).CharIndex, StartScene.Character(2).WeaponIndex });
                var weapons = StoreManager.instance.GetList("_General.Owner.Weapon");
                Assert.Equal(7010ul, (weapons.Get(weapons.Count - 1) as IItemValue).ItemID);
                // The new weapon is added at the end of the owner's weapon list and is marked
                // equipped, matching the slot item the reply gave the character.
                Assert.True((weapons.Get(weapons.Count - 1) as IItemValue).IsEquip);
                Assert.Equal(300u, Store<IAccountValue>("_General.Owner.Account").Ruby);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void A_product_the_owner_cannot_afford_is_not_asked_for_and_the_lack_of_rubies_or_gold_shows()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                // With the example world's rubies, the character product is refused on the client
                // with LackRuby, and the error popup opens.
                Buy("Pages.Shop.Character", 0);
                Assert.Equal(eClientMsg.LackRuby, StartScene.Message);
                Assert.True(StartScene.Shown("UI/ClientErrorPopup"));

                // Even with 1000 gold the weapon product is refused with LackGold.
                Program.Run("set Store/_General/Owner/Account AccountValue Gold_ 1000");
                Buy("Pages.Shop.Weapon", 0);
                Assert.Equal(eClientMsg.LackGold, StartScene.Message);
                // Requests runs extra frames before counting, so a zero here means neither refused
                // attempt reached the server.
                Assert.Equal(0, scene.Requests("CM_BUY_APRODUCT_REQ"));
            }
        }

        [Fact]
        public void A_gacha_shows_its_rewards_with_repeated_skills_counted_gives_the_skill_cards_and_a_held_ticket_pays_for_it()
        {
            // Inventory slot 5 adds one ticket with item index 9001, and the buy reply grants 100
            // gold and three skill cards, 30001 twice.
            using (var scene = new StartScene(World + "MC_LIST_INVENTORY_RES.list[5].item_id = 7009\nMC_LIST_INVENTORY_RES.list[5].item_index = 9001\n"
                + "MC_LIST_INVENTORY_RES.list[5].amount = 1\nMC_BUY_APRODUCT_RES.accquired_gold = 100\n"
                + "MC_BUY_APRODUCT_RES.accquired_item_list[0].item_index = 30001\nMC_BUY_APRODUCT_RES.accquired_item_list[1].item_index = 30002\n"
                + "MC_BUY_APRODUCT_RES.accquired_item_list[2].item_index = 30001\n"))
            {
                Assert.True(scene.LogIn("hero"));
                // Gacha entry 1 is product 20001, which BoxOpen names afterwards.
                Buy("Pages.Shop.Gacha", 1);

                var gifts = StoreManager.instance.GetList("Pages.Shop.GiftItemList");
                var rows = Enumerable.Range(0, gifts.Count).Select(i => gifts.Get(i) as IGainGiftItemValue).ToArray();
                Assert.Equal(new[] { eGachaItem.Gold, eGachaItem.Skill, eGachaItem.Skill }, rows.Select(r => r.ItemType).ToArray());
                // The reward rows merge repeats: gold with 100, then 30001 counted 2 and 30002
                // counted 1, so three rows come from four rewards.
                Assert.Equal(new[] { 100, 2, 1 }, rows.Select(r => r.ItemAmount).ToArray());
                Assert.Equal(new uint[] { 0, 30001, 30002 }, rows.Select(r => r.ItemIndex).ToArray());
                Assert.Equal(3, Store<IGainGiftItemIndexValue>("Pages.Shop.GainGiftItemIndex").Index);
                Assert.Equal(20001u, Store<IBoxOpenValue>("Pages.Shop.BoxOpen").BoxProdutIndex);
                // Unlike the skin purchase, a gacha leaves ShopResult false.
                Assert.False(Store<IBuyResultValue>("Pages.Shop.BuyResult").ShopResult);
                Assert.Equal(new uint[] { 3100, 20 }, new[] { Store<IAccountValue>("_General.Owner.Account").Gold, Store<IAccountValue>("_General.Owner.Account").Ruby });
                var skills = StoreManager.instance.GetList("_General.Owner.Skill");
                // The owner's skill list, unlike the reward rows, keeps each 30001 card as its own
                // entry; the last three follow the reply's order.
                Assert.Equal(new uint[] { 30001, 30001, 30002, 30001 }, Enumerable.Range(0, skills.Count).Select(i => (skills.Get(i) as ISkillValue).SkillIndex));

                Buy("Pages.Shop.CashGacha", 0);
                // Holding the ticket makes the request pay nothing in rubies and flag the ticket,
                // and the one held ticket is gone afterwards.
                Assert.True(scene.Received("CM_BUY_APRODUCT_REQ", "cost_ruby=0", "use_ticket=1"));
                Assert.Equal(0, StoreManager.instance.GetList("_General.Owner.BoxTicket").Count);
            }
        }

        [Fact]
        public void A_free_box_bought_counts_down_again_from_its_new_charge_time()
        {
            // The first free time is moved to now+60, and the purchase reply sets the next free
            // time back to now+36000.
            using (var scene = new StartScene(World.Replace("now+36000", "now+60") + "MC_BUY_APRODUCT_RES.new_time_to_free_product = now+36000\n"))
            {
                Assert.True(scene.LogIn("hero"));
                // The same value object is read before and after the purchase, so the reply
                // updates it in place rather than replacing the list entry.
                var free = StoreManager.instance.GetList("Pages.Shop.FreeBox").Get(0) as IFreeProductValue;
                Assert.True(free.IsPossibleBuy);
                Buy("Pages.Shop.FreeGacha", 0);

                Assert.False(free.IsPossibleBuy);
                Assert.Equal(5, free.RemainHour);
                // The gap between full charge and openable time is checked as four hours, with a
                // small tolerance for clock drift during the run.
                Assert.InRange((free.FullStackChargeTime - free.BoxOpenAbleTime).TotalHours, 3.99, 4.01);
            }
        }

        [Fact]
        public void J22_the_private_shop_lists_its_products_up_to_the_first_empty_slot_and_counts_down_its_time()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));

                // The private shop lists 4001 and 8001 only, and product 1 shows the card shop's
                // index, limit and base gold cost.
                Assert.Equal(new uint[] { 4001, 8001 }, Indexes("Pages.Shop.Private"));
                IProductValue second = Product("Pages.Shop.Private", 1);
                Assert.Equal(eShop.Card, second.ShopType);
                Assert.Equal(new uint[] { 1, 10, 100 }, new[] { second.PrivateIndex, second.ItemMaxCount, second.CostBaseGold });
                var limit = Store<ILimitTimeValue>("Pages.Shop.PrivateLimit");
                // The private shop's limit reads as 1 hour 59 minutes left.
                Assert.Equal(new[] { 1, 59 }, new[] { limit.RemainHour, limit.RemainMin });
            }
        }

        /// <summary>
        /// Refreshes is a subscriber that counts its refreshes and ignores every other hook, so a
        /// test can see how often a store path was refreshed.
        /// </summary>
        class Refreshes : AVirtualSubscriber
        {
            public int Count;
            protected override void _OnAwake() { }
            protected override void _OnSwitch(ISingleValue val) { }
            protected override void _OnSwitch(IListValue val) { }
            protected override void _OnRefresh() { Count++; }
        }

        [Fact]
        public void J23_a_cash_product_only_has_its_purchase_issued_and_a_mail_gives_its_gold_rubies_and_ticket_and_refreshes_the_cash_gacha_list()
        {
            using (var scene = new StartScene(World + "MC_ISSUE_APURCHASE_RES.tid = T-77\nMC_ISSUE_APURCHASE_RES.bill_product_id = ruby_100\n"
                + "after CM_ISSUE_APURCHASE_REQ push MC_RESOLVE_AMAIL_RES\nMC_RESOLVE_AMAIL_RES.accquired_item_list[0].item_index = 9001\n"
                + "MC_RESOLVE_AMAIL_RES.accquired_gold = 50\nMC_RESOLVE_AMAIL_RES.accquired_ruby = 100\n"))
            {
                Assert.True(scene.LogIn("hero"));
                // The subscriber watches the CashGacha list, and one frame is stepped so that it
                // is set up before the purchase starts.
                var shown = new GameObject("CashGachaShown").AddComponent<Refreshes>();
                shown.path = "Pages.Shop.CashGacha";
                Host.Step(0.03f);
                Buy("Pages.Shop.Ruby", 0);
                // The Until result is not asserted here; the count check below fails instead if
                // the second refresh never came.
                NetScene.Until(() => shown.Count == 2);

                var ticket = Store<ICashPurchaseValue>("Pages.Shop.CashPurchase");
                // The cash purchase keeps the product id with the tid and bill id from the issue
                // reply.
                Assert.Equal(new object[] { 51001u, "T-77", "ruby_100" }, new object[] { ticket.ProductID, ticket.TID, ticket.Bill_Product_ID });
                Assert.Equal(2, shown.Count);
                // A cash product only has its purchase issued, so no buy-product request is sent.
                Assert.Equal(0, scene.Requests("CM_BUY_APRODUCT_REQ"));
                // The mail adds 50 gold and 100 rubies, which fits balances of 3000 and 50 before
                // it.
                Assert.Equal(new uint[] { 3050, 150 }, new[] { Store<IAccountValue>("_General.Owner.Account").Gold, Store<IAccountValue>("_General.Owner.Account").Ruby });
                Assert.Equal(9001u, (StoreManager.instance.GetList("_General.Owner.BoxTicket").Get(0) as IItemValue).ItemIndex);
            }
        }

        [Fact]
        public void J24_the_box_list_fills_the_boxes_and_a_locked_box_unlocks_for_its_price_in_rubies()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                var boxes = StoreManager.instance.GetList("_General.Owner.GiftBox");
                Func<int, IGiftBoxValue> box = i => boxes.Get(i) as IGiftBoxValue;
                // The owner has eleven boxes, and the first four each show a different state:
                // locked, unlocking, able to unlock, and empty.
                Assert.Equal(11, boxes.Count);
                Assert.Equal(new[] { true, false, false, false }, Enumerable.Range(0, 4).Select(i => box(i).IsLock));
                Assert.Equal(new[] { false, true, false, false }, Enumerable.Range(0, 4).Select(i => box(i).IsUnLocking));
                Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => box(i).CanUnlock));
                Assert.True(box(3).IsEmptyBox);
                // The unlocking box shows 24 hours left.
                Assert.Equal(24, box(1).RemainHour);

                // The selected box is marked locked, the time popup opens with a price of 40, and
                // its confirm is pressed.
                Program.Run("set Store/Pages/GiftBox/SelectBox GiftBoxValue IsLock_ true");
                Program.Run("active UI/BuyBoxTimePopup true");
                Program.Run("call UI/BuyBoxTimePopup UIBuyBoxTimePopupController SetPriceLab 40");
                Program.Run("call UI/BuyBoxTimePopup UIBuyBoxTimePopupController OnClickConfirm");
                NetScene.Until(() => box(0).CanUnlock);

                // 50 rubies less the 40 price leaves 10.
                Assert.Equal(10u, Store<IAccountValue>("_General.Owner.Account").Ruby);
                // Opening the box's slot clears its push notification, recorded as ClearClientPush
                // for slot 0.
                Assert.Contains("ClearClientPush 0", IGAWorksManager.Instance.Calls);
                Assert.False(StartScene.Shown("UI/BuyBoxTimePopup"));
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void An_unlocking_box_costs_six_rubies_an_hour_left_whole_days_included_and_too_few_rubies_show_the_lack()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                // Slot 1 is set to unlock 25 hours 5 minutes from now.
                var selected = Store<GiftBoxValue>("Pages.GiftBox.SelectBox");
                selected.BoxSlot_ = 1;
                selected.UnlockTime_ = DateTime.Now.AddMinutes(25 * 60 + 5);
                Program.Run("active UI/BuyPopup true");
                Program.Run("call UI/BuyPopup UIBuyPopupController SetTimePriceLab 0");
                Program.Run("set Store/_General/Owner/Account AccountValue Ruby_ 150");
                Program.Run("call UI/BuyPopup UIBuyPopupController OnClickConfirm");
                // At 150 rubies the confirm is refused with LackRuby, so the price for this time
                // is above 150.
                Assert.Equal(eClientMsg.LackRuby, StartScene.Message);

                Program.Run("set Store/_General/Owner/Account AccountValue Ruby_ 151");
                Program.Run("active UI/BuyPopup true");
                Program.Run("call UI/BuyPopup UIBuyPopupController SetTimePriceLab 0");
                Program.Run("call UI/BuyPopup UIBuyPopupController OnClickConfirm");
                // Exactly one unlock request went out, the one at 151 rubies with cost_ruby=151;
                // the refused attempt sent nothing.
                Assert.Equal(1, scene.Requests("CM_UNLOCK_BOX_REQ"));
                Assert.True(scene.Received("CM_UNLOCK_BOX_REQ", "box_slot=1", "cost_ruby=151"));
            }
        }

        [Fact]
        public void The_box_opens_with_its_tweens_and_shows_its_info_when_they_end_and_a_new_box_plays_its_effect_once()
        {
            using (var scene = new StartScene(World))
            {
                Assert.True(scene.LogIn("hero"));
                Program.Run("active UI/BoxOpen true");
                // The info panel stays hidden until the tweens run for 1.2 seconds of 30 fps
                // frames.
                Program.Run("call UI/BoxOpen UIBoxOpenController RotateImage");
                Assert.False(StartScene.Shown("UI/BoxOpen/Info"));
                Host.Run(1.2f, 1f / 30f);
                Assert.True(StartScene.Shown("UI/BoxOpen/Info"));

                // Box type 2 at slot 3 makes that box new on the next box list.
                File.AppendAllText(scene.Server.World, "MC_LIST_BOX_RES.box_type[3] = 2\n");
                bool listed = false;
                // The box list is requested directly, and its callback sets listed once the reply
                // arrives.
                BBNet.handler.ReqBoxList(b => listed = b);
                NetScene.Until(() => listed);
                var boxes = StoreManager.instance.GetList("_General.Owner.GiftBox");
                // Only box 3 is flagged as new.
                Assert.Equal(new[] { 3 }, Enumerable.Range(0, boxes.Count).Where(i => (boxes.Get(i) as IGiftBoxValue).NewBox));

                // Before SetEffect, GetNewBox starts no tween; after it, the tween runs and the
                // new flag is cleared, so a second pass would not play the effect again.
                Program.Run("call UI/NewBox NewBoxEffectProcesser GetNewBox");
                Assert.False(StartScene.At("UI/NewBox").GetComponent<TweenPosition>().enabled);
                Program.Run("call UI/NewBox NewBoxEffectProcesser SetEffect");
                Program.Run("call UI/NewBox NewBoxEffectProcesser GetNewBox");
                Assert.True(StartScene.At("UI/NewBox").GetComponent<TweenPosition>().enabled);
                Assert.False((boxes.Get(3) as IGiftBoxValue).NewBox);
            }
        }
    }
}
