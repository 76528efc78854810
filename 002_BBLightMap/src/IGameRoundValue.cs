/*
 * Round tally: total rounds with player and monster win counts.
 */
using UnityEngine;

public interface IGameRoundValue : ISingleValue, IStoreValue {
    int TotalRounds { get; }
    int PlayerWins { get; }
    int MonsterWins { get; }
}
