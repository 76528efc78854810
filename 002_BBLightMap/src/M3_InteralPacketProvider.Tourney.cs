/// <summary>
/// The relay's tourney part: the type list from the tables and the tourney page's values.
/// </summary>
public partial class M3_InteralPacketProvider
{
	public UITourneyPublisher tourneyPublisher;

	public void SetTourneyType()
	{
		tourneyPublisher.SetToruneyTypeInfo();
	}

	public void OnInitTourneyTypeInfo()
	{
		tourneyPublisher.InitTourneyInfo();
	}
}
