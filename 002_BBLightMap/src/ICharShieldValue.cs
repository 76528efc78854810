/*
 * Current shield amount together with a received damage value.
 */
using UnityEngine;

public interface ICharShieldValue : ISingleValue, IStoreValue {
    float CurrShield { get; }
    float ReceiveDamage { get; }
}
