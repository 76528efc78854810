/*
 * Store value carrying one integer heal amount.
 */
using UnityEngine;

public interface IHealInfoValue : ISingleValue, IStoreValue {
    int HealValue { get; }
}
