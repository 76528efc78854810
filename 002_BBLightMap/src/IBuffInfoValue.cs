/*
 * Store value that carries exactly one SkillBuffType.
 */
using UnityEngine;

public interface IBuffInfoValue : ISingleValue, IStoreValue {
    SkillBuffType Type { get; }
}
