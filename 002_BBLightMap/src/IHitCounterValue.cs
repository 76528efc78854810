/*
 * Store value holding a hit count as an int.
 */
using UnityEngine;

public interface IHitCounterValue : ISingleValue, IStoreValue {
    int Count { get; }
}
