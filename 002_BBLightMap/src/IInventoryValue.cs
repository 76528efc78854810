/// <summary>
/// Store value exposing the inventory's maximum item count.
/// </summary>
public interface IInventoryValue : ISingleValue, IStoreValue
{
	uint MaxCount { get; }
}
