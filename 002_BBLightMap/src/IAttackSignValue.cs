/*
 * Store value exposing a single AttackSignValue.Option for attack signs.
 */
using UnityEngine;

public interface IAttackSignValue : ISingleValue, IStoreValue {
    AttackSignValue.Option Opt { get; }
}
