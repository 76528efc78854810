/*
 * Buff state change: buff types to activate and deactivate, with their character manager.
 */
using UnityEngine;

public interface IBuffStateValue : ISingleValue, IStoreValue {
    SkillBuffType[] ActivateList { get; }
    SkillBuffType[] DeactivateList { get; }
    ACharacterManager CharManager { get; }
}
