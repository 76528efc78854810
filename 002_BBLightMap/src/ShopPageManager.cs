/// <summary>
/// Buys the product selected in the shop (Pages.Shop.SelectProduct) for the owner, with the wait
/// overlay up until the reply.
/// </summary>
public class ShopPageManager : MonoSingleton_Scene<ShopPageManager>
{
	/// <summary>
	/// A product paid in cash only has its purchase issued (no store billing is called here). One that
	/// costs more gold or rubies than the owner holds is not asked for: the lack is shown instead.
	/// </summary>
	public void OnBuyProduct()
	{
		IProductValue product = StoreManager.instance.GetSingle("Pages.Shop.SelectProduct") as IProductValue;
		IAccountValue account = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
		if (product.CostCash > 0)
		{
			Request(done => BBNet.handler.ReqIssueAPurchase(product.ProductIndex, product.CostCash, done));
		}
		else if (account.Gold < product.CostGold)
		{
			M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.LackGold);
		}
		else if (account.Ruby < product.CostRuby)
		{
			M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.LackRuby);
		}
		else
		{
			Request(done => BBNet.handler.ReqBuyProduct(product.ProductIndex, 0, 0, product.CostGold, product.CostRuby, product.CostHonor, done));
		}
	}

	public void OnBuyGachaBoxByTicket()
	{
		IProductValue product = StoreManager.instance.GetSingle("Pages.Shop.SelectProduct") as IProductValue;
		Request(done => BBNet.handler.ReqBuyProductByTicket(product.ProductIndex, done));
	}

	static void Request(System.Action<System.Action<bool>> send)
	{
		M3_InteralPacketProvider.instance.OnServerWait(true);
		send(b => M3_InteralPacketProvider.instance.OnServerWait(false));
	}
}
