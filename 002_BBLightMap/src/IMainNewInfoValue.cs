/*
 * Main new info entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainNewInfoValue : ISingleValue, IStoreValue {
    bool IsNew { get; }
}
