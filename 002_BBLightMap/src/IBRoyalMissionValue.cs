/// <summary>
/// One mission entry with id, owning account id and nick, and done flag.
/// </summary>
public interface IBRoyalMissionValue : ISingleValue, IStoreValue
{
	int id { get; }
	int acctId { get; }
	string acctNick { get; }
	bool isDone { get; }
}
