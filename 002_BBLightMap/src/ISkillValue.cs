/*
 * Read-only store value of one skill: its ID, index and code, tier and grade, the character using
 * it, level against max level, amount, level-up amount and costs, and whether it is equipped and
 * on which characters.
 */
using System.Collections.Generic;
using UnityEngine;

public interface ISkillValue : ISingleValue, IStoreValue
{
    ulong SkillID { get; }
    uint SkillIndex { get; }
    string SkillCode { get; }
    uint SkillTier { get; }
    uint SkillGrade { get; }
    uint UseCharacter { get; }
    uint Level { get; }
    uint MaxLevel { get; }
    uint Amount { get; }
    uint LevelUpAmount { get; }
    uint LevelUpCostGold { get; }
    uint LevelUpCostRuby { get; }
    bool IsEquip { get; }
    List<uint> EquipCharList { get; }
}
