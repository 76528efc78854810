/*
 * Store value carrying the command type shown by the attack guide.
 */
using UnityEngine;

public interface IAttackGuideValue : ISingleValue, IStoreValue {
    CommandType Type { get; }
}
