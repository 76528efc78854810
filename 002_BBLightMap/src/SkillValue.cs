/*
 * Component-backed record of one skill: ids, code, tier, grade, level limits, level-up amount and
 * costs, equip state and the characters it is equipped to. Fields ending in an underscore back
 * read-only properties. Create attaches a new instance to a GameObject, and CopyValue overwrites
 * every field from another skill record.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillValue : ASingleValue, ISkillValue
{
    public ulong SkillID_;
    public uint SkillIndex_;
    public string SkillCode_;
    public uint SkillTier_;
    public uint SkillGrade_;
    public uint UseCharacter_;
    public uint Level_;
    public uint MaxLevel_;
    public uint Amount_;
    public uint LevelUpAmount_;
    public uint LevelUpCostGold_;
    public uint LevelUpCostRuby_;
    public bool IsEquip_;
    /// <summary>
    /// Created with the instance, so the list exists before any CopyValue call.
    /// </summary>
    public List<uint> EquipCharList_ = new List<uint>();


    public SkillValue()
    {
    }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<SkillValue>();
    }

    public ulong SkillID { get { return SkillID_; } }
    public uint SkillIndex { get { return SkillIndex_; } }
    public string SkillCode { get { return SkillCode_; } }
    public uint SkillTier { get { return SkillTier_; } }
    public uint SkillGrade { get { return SkillGrade_; } }
    public uint UseCharacter { get { return UseCharacter_; } }
    public uint Level { get { return Level_; } }
    public uint MaxLevel { get { return MaxLevel_; } }
    public uint Amount { get { return Amount_; } }
    public uint LevelUpAmount { get { return LevelUpAmount_; } }
    public uint LevelUpCostGold { get { return LevelUpCostGold_; } }
    public uint LevelUpCostRuby { get { return LevelUpCostRuby_; } }
    public bool IsEquip { get { return IsEquip_; } }
    public List<uint> EquipCharList { get { return EquipCharList_; } }

    public void CopyValue(ISingleValue val)
    {
        // The as cast yields null for a value that isn't an ISkillValue, and the next line then
        // throws NullReferenceException.
        ISkillValue sv = val as ISkillValue;
        SkillID_ = sv.SkillID;
        SkillIndex_ = sv.SkillIndex;
        SkillCode_ = sv.SkillCode;
        UseCharacter_ = sv.UseCharacter;
        Level_ = sv.Level;
        MaxLevel_ = sv.MaxLevel;
        Amount_ = sv.Amount;
        LevelUpAmount_ = sv.LevelUpAmount;
        LevelUpCostGold_ = sv.LevelUpCostGold;
        LevelUpCostRuby_ = sv.LevelUpCostRuby;
        SkillGrade_ = sv.SkillGrade;
        SkillTier_ = sv.SkillTier;
        IsEquip_ = sv.IsEquip;
        // The list is cleared and refilled in place rather than reassigned, so this record keeps
        // its own list and anyone holding EquipCharList sees the new entries.
        EquipCharList_.Clear();
        for (int i = 0; i < sv.EquipCharList.Count; ++i)
        {
            EquipCharList_.Add(sv.EquipCharList[i]);
        }
    }
}
