/*
 * Store value reporting whether the game was won.
 */
using UnityEngine;

public interface IGameResultValue : ISingleValue, IStoreValue {
    bool IsWin { get; }
}
