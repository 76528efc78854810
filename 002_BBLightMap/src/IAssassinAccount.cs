/// <summary>
/// Exposes the account's current assassination record sequence number as a store value.
/// </summary>
public interface IAssassinAccount : ISingleValue, IStoreValue {
    uint CurrAssassinSeq { get; }  // 현재 암살내역
}
