/*
 * Damage-over-time info holding one integer damage amount.
 */
using UnityEngine;

public interface IDotDamageInfoValue : ISingleValue, IStoreValue {
    int Damage { get; }
}
