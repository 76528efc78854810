/// <summary>
/// The top bar's "new" marks: each member clears what the owner's account gained of one kind and
/// shows the account again.
/// </summary>
public partial class M3_InteralPacketProvider
{
	public void OnInitTopExpValue()		{ Account().GainExp_ = 0;	Account().OnRefresh(); }
	public void OnInitTopGoldValue()	{ Account().GainGold_ = 0;	Account().OnRefresh(); }
	public void OnInitTopRubyValue()	{ Account().GainRuby_ = 0;	Account().OnRefresh(); }
	public void OnInitGainStoneValue()	{ Account().GainStone_ = 0;	Account().OnRefresh(); }

	AccountValue Account()
	{
		return StoreManager.instance.GetSingle("_General.Owner.Account") as AccountValue;
	}
}
