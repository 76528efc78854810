/// <summary>
/// Read-only store value for one result box: its index, state, item index and acquired gold.
/// </summary>
public interface IResultBoxValue : ISingleValue, IStoreValue
{
    uint BoxIndex { get; }
    eBoxState BoxState { get; }
    uint ItemIndex { get; }
    uint AcquiredGold { get; }
}
