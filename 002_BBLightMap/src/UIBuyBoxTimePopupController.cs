/*
 * Confirms spending rubies to open a gift box early. SetPriceLab stores the price used for locked
 * boxes. OnClickConfirm hides the popup, works out the cost for the box selected in the store and
 * sends the unlock request if the account has enough rubies.
 */
using UnityEngine;
public class UIBuyBoxTimePopupController : MonoBehaviour
{
    private int _price;

    [SerializeField]
    private UILabel PriceLab;

    void Start()
    {
        Debug.LogError("aaaaaaaaa : " + gameObject.name);
    }

    public void SetPriceLab(int price)
    {
        _price = price;
        PriceLab.text = _price.ToString();
    }

    public void PopupDeactive()
    {
        this.gameObject.SetActive(false);
    }

    public void OnClickConfirm()
    {
        PopupDeactive();
        IGiftBoxValue boxValue = StoreManager.instance.GetSingle("Pages.GiftBox.SelectBox") as IGiftBoxValue;
        int costRuby = 0;

        if (boxValue.IsLock)
        {
            costRuby = _price;
        }
        else
        {
            System.TimeSpan difference;

            // An unlocked box whose unlock time has already passed costs 0.
            if (boxValue.UnlockTime.Ticks > System.DateTime.Now.Ticks)
            {
                difference = boxValue.UnlockTime - System.DateTime.Now;
                // Whole hours cost 6 each, each full 10 minutes adds 1, and 1 more is added on
                // top. With 2 h 35 min left: 2*6 + 35/10 + 1 = 16.
                costRuby = (int)difference.TotalHours * 6;
                costRuby += difference.Minutes / 10;
                costRuby += 1;
            }
        }
        var AccVal = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
        if (AccVal.Ruby < costRuby)
        {
            M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.LackRuby);
        }
        else
        {
            M3_InteralPacketProvider.instance.OnServerWait(true);

            BBNet.handler.ReqUnlockBox(boxValue.BoxSlot, 1, (uint)costRuby, 0, (b) =>
            {
                M3_InteralPacketProvider.instance.OnServerWait(false);
                if (b)
                {
                    IGAWorksManager.Instance.ClearClientPush(boxValue.BoxSlot);
                }
            });
        }
    }
}
