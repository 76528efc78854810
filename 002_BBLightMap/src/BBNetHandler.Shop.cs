using System;
using cl_ms;

/// <summary>
/// The shop's other requests, and the gift boxes: the box list and unlock replies fill the owner's
/// boxes (_General.Owner.GiftBox, one entry per slot).
/// </summary>
public partial class BBNetHandler
{
    /// <summary>
    /// Buys a product with the owner's ticket for it instead of its cost.
    /// </summary>
    public void ReqBuyProductByTicket(uint productIndex, Action<bool> callback)
    {
        Send(new Send_CM_BuyAProductReq { product_index = productIndex, use_ticket = 1 }, Recv_MC_BuyAProductRes.Type, callback);
    }

    /// <summary>
    /// Asks the server to issue a purchase for a product paid in cash; the reply's ticket is what the
    /// store's billing would be handed.
    /// </summary>
    public void ReqIssueAPurchase(uint productIndex, uint costCash, Action<bool> callback)
    {
        Send(new Send_CM_IssueAPurchaseReq { product_index = productIndex, cost_cash = costCash }, Recv_MC_IssueAPurchaseRes.Type, callback);
    }

    /// <summary>
    /// A slot that held no box before and holds one now is marked new.
    /// </summary>
    public override Result On_MC_ListBoxRes(Recv_MC_ListBoxRes packet)
    {
        return Reply(Recv_MC_ListBoxRes.Type, packet.result, () =>
        {
            ListValue boxes = OwnerList("GiftBox");
            bool listed = boxes.Count > 0;
            for (int i = 0; i < packet.box_type.Length; ++i)
            {
                GiftBoxValue box = boxes.Get<GiftBoxValue>(i);
                box.NewBox_ = listed && box.IsEmptyBox && packet.box_type[i] != 0;
                SetBox(box, i, packet.box_type[i], packet.time_to_unlock[i]);
            }
            boxes.OnRefresh(true);
        });
    }

    public override Result On_MC_UnlockBoxRes(Recv_MC_UnlockBoxRes packet)
    {
        return Reply(Recv_MC_UnlockBoxRes.Type, packet.result, () =>
        {
            ListValue boxes = OwnerList("GiftBox");
            GiftBoxValue box = boxes.Get<GiftBoxValue>(packet.box_slot);
            SetBox(box, packet.box_slot, packet.box_type, packet.time_to_unlock);
            box.OnRefresh(true);
            AddToAccount(0, -packet.cost_ruby);
        });
    }

    /// <summary>
    /// Box type 0 is an empty slot. A box without an unlock time (the zero file time) is still
    /// locked; one with a time is unlocking until then, and can be opened after it.
    /// </summary>
    static void SetBox(GiftBoxValue box, int slot, uint type, DateTime unlockTime)
    {
        TimeSpan left = unlockTime - DateTime.Now;
        box.BoxSlot_ = slot;
        box.BoxType_ = (eGiftBox)type;
        box.IsEmptyBox_ = type == 0;
        box.UnlockTime_ = unlockTime;
        box.IsLock_ = !box.IsEmptyBox_ && unlockTime <= DateTime.FromFileTime(0);
        box.IsUnLocking_ = !box.IsEmptyBox_ && !box.IsLock_ && left.Ticks > 0;
        box.CanUnlock_ = !box.IsEmptyBox_ && !box.IsLock_ && left.Ticks <= 0;
        box.RemainHour_ = box.IsUnLocking_ ? (int)left.TotalHours : 0;
        box.RemainMin_ = box.IsUnLocking_ ? left.Minutes : 0;
    }
}
