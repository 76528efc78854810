/// <summary>
/// Read-only store value of a tourney result: a win flag and a signed EXP amount.
/// </summary>
public interface ITourneyResultValue : ISingleValue, IStoreValue
{
    bool IsWin { get; }
    int Exp { get; }
}
