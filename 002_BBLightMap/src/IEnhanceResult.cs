/*
 * Store value reporting an enhancement outcome as a boolean.
 */
using UnityEngine;

public interface IEnhanceResult : ISingleValue, IStoreValue {
    bool Result { get; }
}
