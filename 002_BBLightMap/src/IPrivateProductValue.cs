/// <summary>
/// Read-only store value of a product's index, purchase count, item maximum and base gold and ruby
/// costs.
/// </summary>
public interface IPrivateProductValue : ISingleValue, IStoreValue
{
    uint ProductIndex { get; }
    uint PurchaseCount { get; }
    uint ItemMaxCount { get; }
    uint CostBaseGold { get; }
    uint CostBaseRuby { get; }
}
