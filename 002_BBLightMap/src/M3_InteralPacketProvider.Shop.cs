/// <summary>
/// The relay's gift-box members.
/// </summary>
public partial class M3_InteralPacketProvider
{
	/// <summary>
	/// The new-box effect has played: the owner's boxes are no longer new.
	/// </summary>
	public void OnInitNewBox()
	{
		ListValue boxes = StoreManager.instance.GetList("_General.Owner.GiftBox") as ListValue;
		for (int i = 0; i < boxes.Count; i++)
		{
			(boxes.Get(i) as GiftBoxValue).NewBox_ = false;
		}
		boxes.OnRefresh();
	}
}
