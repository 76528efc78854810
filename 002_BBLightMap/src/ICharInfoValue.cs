/*
 * Character name with win count and timeout win count.
 */
using UnityEngine;

public interface ICharInfoValue : ISingleValue, IStoreValue {
    string CharName { get; }
    int Wins { get; }
    int WinsTimeout { get; }
}
