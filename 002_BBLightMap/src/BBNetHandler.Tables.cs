/*
 * Routes the shop, tourney and async-match replies through Reply, so each publisher update runs
 * only when the result is SUCCESS, and then the oldest callback waiting for that reply type runs.
 * Most handlers only hand the packet to every UIShopPublisher, UITourneyPublisher or
 * UIASyncMatchPublisher found in the scene. The purchase and mail replies also change the owner's
 * store values through AddToAccount and GainItem from BBNetHandler.cs. They call RefreshOwnerItems
 * last, so the lists are shown again once, after all changes are made.
 */
using cl_ms;

/// <summary>
/// The replies that go to the shop, tourney and async-match publishers.
/// </summary>
public partial class BBNetHandler
{
    public override Result On_MC_Sys_ListProductRes(Recv_MC_Sys_ListProductRes packet)
    {
        // The product list only reaches the shop publishers; nothing in the owner's store is
        // touched.
        return Reply(Recv_MC_Sys_ListProductRes.Type, packet.result, () => Each<UIShopPublisher>(p => p.Set(packet)));
    }

    /// <summary>
    /// The owner pays the costs and gains the gold, rubies, items and characters the purchase gave; a
    /// purchase made with tickets spends them.
    /// </summary>
    public override Result On_MC_BuyAProductRes(Recv_MC_BuyAProductRes packet)
    {
        return Reply(Recv_MC_BuyAProductRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            Each<UIShopPublisher>(p => p.Set(packet));
            // Each delta is the amount gained less the cost, widened to long so a cost above the
            // gain gives a negative change. Example: 500 gold gained and 200 gold spent add 300 to
            // the owner's gold.
            AddToAccount(packet.accquired_gold - (long)packet.cost_gold, packet.accquired_ruby - (long)packet.cost_ruby);
            foreach (Recv_MC_BuyAProductRes.Struct_accquired_item_list item in packet.accquired_item_list) GainItem(item.item_id, item.item_index, item.item_level, item.amount);
            ListValue chars = OwnerList("CharList");
            foreach (Recv_MC_BuyAProductRes.Struct_accquired_char_list c in packet.accquired_char_list)
            {
                // Bought characters are written after the existing entries without clearing the
                // list, unlike On_MC_ListCharacterRes, which rebuilds it.
                CharacterValue v = chars.Get<CharacterValue>(chars.Count);
                v.CharID_ = c.char_id;
                v.CharIndex_ = c.char_index;
                v.MaxSkillSlot_ = c.max_skill_slot;
                // Only the weapon slot of the character's slot items is kept here.
                v.WeaponID_ = c.slot_item_id[(int)eItemType.Weapon];
            }
            ListValue tickets = OwnerList("BoxTicket");
            // Looks up, by product index, the ticket item that this product accepts.
            uint ticket = BBDataTable.DataTablePublisher.Instance.GetProductTicketItemIndex(packet.product_index);
            // The loop is skipped entirely when use_ticket is 0, and it stops after the first
            // entry that holds that ticket.
            for (int i = 0; i < tickets.Count && packet.use_ticket > 0; ++i)
            {
                ItemValue t = tickets.Get(i) as ItemValue;
                if (t.ItemIndex != ticket) continue;
                // The amount never goes below zero. Example: with 3 held and 5 used, 0 are left
                // and the entry is removed.
                t.Amount_ -= System.Math.Min(t.Amount, packet.use_ticket);
                if (t.Amount == 0) tickets.Remove(i);
                // The list is sorted again after an entry was changed or removed.
                tickets.Sort();
                break;
            }
            // Runs after the characters, items and tickets have all changed, so each owner list is
            // shown again once.
            RefreshOwnerItems();
        });
    }

    public override Result On_MC_CheckTourneyRes(Recv_MC_CheckTourneyRes packet)
    {
        return Reply(Recv_MC_CheckTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ResolveTourneyMatchRes(Recv_MC_ResolveTourneyMatchRes packet)
    {
        return Reply(Recv_MC_ResolveTourneyMatchRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_IssueAPurchaseRes(Recv_MC_IssueAPurchaseRes packet)
    {
        return Reply(Recv_MC_IssueAPurchaseRes.Type, packet.result, () => Each<UIShopPublisher>(p => p.Set(packet)));
    }

    /// <summary>
    /// The owner gains the gold, rubies and items the mail gave.
    /// </summary>
    public override Result On_MC_ResolveAMailRes(Recv_MC_ResolveAMailRes packet)
    {
        return Reply(Recv_MC_ResolveAMailRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            // Mail only gives gold and rubies and has no cost, so both deltas are added as they
            // come.
            AddToAccount(packet.accquired_gold, packet.accquired_ruby);
            foreach (Recv_MC_ResolveAMailRes.Struct_accquired_item_list item in packet.accquired_item_list) GainItem(item.item_id, item.item_index, item.item_level, item.amount);
            RefreshOwnerItems();
            // The shop publishers see the mail reply only after the account and the item lists
            // were updated.
            Each<UIShopPublisher>(p => p.Set(packet));
        });
    }

    public override Result On_MC_ListPrivateProductRes(Recv_MC_ListPrivateProductRes packet)
    {
        return Reply(Recv_MC_ListPrivateProductRes.Type, packet.result, () => Each<UIShopPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_PopupProductRes(Recv_MC_PopupProductRes packet)
    {
        return Reply(Recv_MC_PopupProductRes.Type, packet.result, () => Each<UIShopPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_StartTourneyRes(Recv_MC_StartTourneyRes packet)
    {
        return Reply(Recv_MC_StartTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_StartTourneyMatchRes(Recv_MC_StartTourneyMatchRes packet)
    {
        return Reply(Recv_MC_StartTourneyMatchRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ResolveTourneyRes(Recv_MC_ResolveTourneyRes packet)
    {
        return Reply(Recv_MC_ResolveTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ListHistoryTourneyRes(Recv_MC_ListHistoryTourneyRes packet)
    {
        return Reply(Recv_MC_ListHistoryTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_StartAsyncMatchRes(Recv_MC_StartAsyncMatchRes packet)
    {
        return Reply(Recv_MC_StartAsyncMatchRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ListHistoryAsyncMatchRes(Recv_MC_ListHistoryAsyncMatchRes packet)
    {
        return Reply(Recv_MC_ListHistoryAsyncMatchRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_SetAccountCustomRes(Recv_MC_SetAccountCustomRes packet)
    {
        // The account-custom reply goes to the async-match publishers, not to the account.
        return Reply(Recv_MC_SetAccountCustomRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }
}
