/// <summary>
/// Read-only store value carrying a TID string and a billing product id.
/// </summary>
public interface IOneStoreIAPValue : ISingleValue, IStoreValue
{
    string TID { get; }
    ulong Bill_Product_ID { get; }
}
