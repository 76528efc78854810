/*
 * Confirm popup for two kinds of purchase: a shop product, or rubies spent to open a gift box
 * early. SetTimePriceLab switches it to box-time mode with a price, and OnClickConfirm dispatches
 * by that mode and then hides the popup. Box pricing works as in the box-time popup: locked boxes
 * use the stored price and unlocked ones are charged by remaining time.
 */
using UnityEngine;

public class UIBuyPopupController : MonoBehaviour
{
	private enum eShopType
	{
		eProduct = 0,
		eTime,
	}

	private eShopType type;

    [SerializeField]
    private UILabel PriceLab;

    [SerializeField]
    private GameObject freePriceObj;

    public int _price;

    public void OnDisable()
    {
        // Hiding the popup returns it to product mode, so box-time mode lasts for one showing and
        // must be set again through SetTimePriceLab.
        type = eShopType.eProduct;
    }

    public void SetTimePriceLab( int price )
    {
		_price = price;
        PriceLab.text = _price.ToString();
		type = eShopType.eTime;
		freePriceObj.SetActive( false );
	}

    public void PopupDeactive()
    {
        this.gameObject.SetActive(false);
    }

	public void BuyProduct()
	{
        IProductValue productValue = StoreManager.instance.GetSingle("Pages.Shop.SelectProduct") as IProductValue;

        //------< 가챠박스인데, 가챠티켓이면 경우 체크 >-------        
        if (productValue.ShopType != eShop.Gacha)
        {
            ShopPageManager.instance.OnBuyProduct();
        }
        else
        {
            IListValue boxTickList = StoreManager.instance.GetList("_General.Owner.BoxTicket");

            // A gacha product is bought with a ticket when any owned ticket's ItemIndex equals the
            // product's GachaTicketIdx; the first match ends the search.
            for (int i = 0; i < boxTickList.Count; ++i)
            {
                IItemValue ticketVal = boxTickList.Get(i) as IItemValue;
                if (ticketVal.ItemIndex == productValue.GachaTicketIdx)
                {
                    ShopPageManager.instance.OnBuyGachaBoxByTicket();
                    return;
                }
            }
            //------< 티켓 BOX 이지만. 보유하고 있는 티켓이 없다. >---------
            ShopPageManager.instance.OnBuyProduct();
        }
	}

	void BuyBoxTime()
	{
        IGiftBoxValue boxValue = StoreManager.instance.GetSingle("Pages.GiftBox.SelectBox") as IGiftBoxValue;
		
		int costRuby = 0;

		if (boxValue.IsLock)
		{
			costRuby = _price;
		}
		else
		{
			System.TimeSpan difference;

			if (boxValue.UnlockTime.Ticks > System.DateTime.Now.Ticks)
			{
				difference = boxValue.UnlockTime - System.DateTime.Now;
				// Same rate as the box-time popup: with 1 h 5 min left the cost is 1*6 + 0 + 1 = 7
				// rubies.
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
                    if(b)
                    {
                        IGAWorksManager.Instance.ClearClientPush(boxValue.BoxSlot);
                    }
                });
		}
	}

    public void OnClickConfirm()
    {
		if (type == eShopType.eProduct)
		{
			BuyProduct();
		}
		else
		{
			BuyBoxTime();
		}
		// Hiding the popup also runs OnDisable, which resets the mode.
		PopupDeactive();
    }
}
