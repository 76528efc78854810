/// <summary>
/// Read-only store value of a ladder rank and search, free-fight and fight-reset counts.
/// </summary>
public interface IRankVersusAccountValue : ISingleValue, IStoreValue
{
    uint LadderRank { get; }
    uint SearchCount { get; }
    uint FreeFightCount { get; }
    uint FightResetCount { get; }
}
