/// <summary>
/// Store value reporting the outcome of a gift box unlock check.
/// </summary>
public interface IGiftBoxUnlockCheckValue : ISingleValue, IStoreValue
{
	bool IsSucces { get; }
}
