/*
 * Character hit points as maximum and current float values.
 */
using UnityEngine;

public interface ICharHPValue : ISingleValue, IStoreValue {
    float MaxHP { get; }
    float CurrHP { get; }
}
