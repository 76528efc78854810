/// <summary>
/// Read-only store value of one shop entry: index, shop type, code, name and description, item
/// index, cash, gold, ruby and honor costs, gacha ticket, day count, purchase counts, base costs,
/// and private and character indexes.
/// </summary>
public interface IProductValue : ISingleValue, IStoreValue
{
    uint ProductIndex { get; }
    eShop ShopType { get; }
    string ProductCode { get; }
    string ProductName { get; }
    string ProductDesc { get; }
    uint ItemIndex { get; }
    uint CostCash { get; }
    uint CostGold { get; }
    uint CostRuby { get; }
    uint CostHonor { get; }
    uint GachaTicketIdx { get; }
    uint UsingDay { get; }
    uint PurchaseCount { get; }
    uint ItemMaxCount { get; }
    uint CostBaseGold { get; }
    uint CostBaseRuby { get; }
    uint PrivateIndex { get; }
    uint CharIndex { get; }
}
