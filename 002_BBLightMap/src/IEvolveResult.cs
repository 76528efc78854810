/*
 * Store value reporting an evolve outcome as a boolean.
 */
using UnityEngine;

public interface IEvolveResult : ISingleValue, IStoreValue {
    bool Result { get; }
}
