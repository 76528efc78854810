/*
 * Store value carrying a shop purchase outcome as a boolean.
 */
using UnityEngine;

public interface IBuyResultValue : ISingleValue, IStoreValue {
    bool ShopResult { get; }
}
