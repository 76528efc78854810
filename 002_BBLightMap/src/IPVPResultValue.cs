/// <summary>
/// Read-only store value of a result: win flag, plundered gold and acquired crowns.
/// </summary>
public interface IPVPResultValue : ISingleValue, IStoreValue
{
    bool IsWin { get; }
    uint PlunderedGold { get; }
    uint AcquiredCrown { get; }
}
