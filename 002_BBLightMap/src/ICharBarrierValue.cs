/*
 * Character barrier gauge as maximum and current float values.
 */
using UnityEngine;

public interface ICharBarrierValue : ISingleValue, IStoreValue {
    float Max { get; }
    float Curr { get; }
}
