/// <summary>
/// Read-only store value for a ranked versus start: a bool Result and the opponent's name.
/// </summary>
public interface IRankVersusStartValue : ISingleValue, IStoreValue
{
    bool Result { get; }
    string OpponentName { get; }
}
