/// <summary>
/// Read-only store value of a result: win flag, gold, experience, grade and items.
/// </summary>
public interface IPVEResultValue : ISingleValue, IStoreValue
{
    bool IsWin { get; }
    uint AcquiredGold { get; }
    uint AcquiredEXP { get; }
    uint Grade { get; }
    int ItemCount { get; }
    uint[] ItemIndexes { get; }
}
