/// <summary>
/// Store value reporting the mission start result as boolean.
/// </summary>
public interface IMissionStartValue : ISingleValue, IStoreValue
{
	bool Result { get; }
}
