/*
 * Holds one character's data as a Unity component: callers fill the public underscore fields, and
 * the ICharacterValue getters return them. For lists and arrays, the getters return the live
 * instances rather than copies. CopyValue pulls most fields from another ICharacterValue and
 * refills this object's lists in place, so they stay separate from the source's lists. OnDestroy
 * empties the lists when Unity destroys the component. Because the getters hand out the same list
 * objects, anyone holding one sees it emptied after destruction or refilled after CopyValue.
 */
using System.Collections.Generic;

public class CharacterValue : ASingleValue, ICharacterValue
{
    #region CharacterValue
    public ulong CharID_ = 0;
    public uint CharIndex_ = 0;
    public uint Level_ = 0;
    public uint Exp_ = 0;
    public uint SectionExp_ = 0;
    public uint TotalExp_ = 0;
    public uint AttackPoint_ = 0;
    public uint ArmorPoint_ = 0;
    public uint HealthPoint_ = 0;
    public uint SkillPoint_ = 0;
    public ulong SkinID_ = 0;
    public ulong WeaponID_ = 0;
    public List<ulong> SkinIDList_ = new List<ulong>();
    public List<uint> SkinIndexList_ = new List<uint>();
    /// <summary>
    /// Fixed at ten slots. CopyValue copies exactly this many entries, so a source with shorter
    /// arrays throws IndexOutOfRangeException.
    /// </summary>
    private ulong[] SkillIDs_ = new ulong[10];
    private uint[] SkillIndexes_ = new uint[10];  
    public uint SkinIndex_ = 0;
    public uint WeaponIndex_ = 0;
    public List<string> NormalComboList_ = new List<string>();
    public List<string> RareComboList_ = new List<string>();
    public List<ComboLeafValue> ComboTree_ = new List<ComboLeafValue>();
    public uint MaxSkillSlot_ = 0;
    public uint MinSkillSlot_ = 0;

    public uint NormalWin_ = 0;
    public uint NormalLose_ = 0;
    public uint TourneyWin_ = 0;
    public uint TourneyLose_ = 0;

    #region implement ICharacterValue


    public ulong CharID { get { return CharID_; } }
    public uint CharIndex { get { return CharIndex_; } }
    public uint Level { get { return Level_; } }
    public uint Exp { get { return Exp_; } }
    public uint SectionExp { get { return SectionExp_; } }
    public uint TotalExp { get { return TotalExp_; } }
    public uint AttackPoint { get { return AttackPoint_; } }
    public uint ArmorPoint { get { return ArmorPoint_; } }
    public uint HealthPoint { get { return HealthPoint_; } }
    public uint SkillPoint { get { return SkillPoint_; } }
    public ulong SkinID { get { return SkinID_; } }
    public ulong WeaponID { get { return WeaponID_; } }
    public List<ulong> SkinIDList { get { return SkinIDList_; } }
    public uint SkinIndex { get { return SkinIndex_; } }
    public List<uint> SkinIndexList { get { return SkinIndexList_; } }
    public uint WeaponIndex { get { return WeaponIndex_; } }
    public List<string> NormalComboList { get { return NormalComboList_; } }
    public List<string> RareComboList { get { return RareComboList_; } }
    public List<ComboLeafValue> ComboTree { get { return ComboTree_; } }
    /// <summary>
    /// Returns the internal array, so callers that change its elements change this character.
    /// </summary>
    public ulong[] SkillIDs
    {
        get { return SkillIDs_; }
    }
    public uint[] SkillIndexes
    {
        get { return SkillIndexes_; }
    }
    public uint MaxSkillSlot { get { return MaxSkillSlot_; } }
    public uint MinSkillSlot { get { return MinSkillSlot_; } }

    public uint NormalWin { get { return NormalWin_; } }
    public uint NormalLose { get { return NormalLose_; } }
    public uint TourneyWin { get { return TourneyWin_; } }
    public uint TourneyLose { get { return TourneyLose_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<CharacterValue>();
    }

    /// <summary>
    /// Unity calls this when the component or its GameObject is destroyed. It clears the lists the
    /// getters expose; SkillIDs_ and SkillIndexes_ are left as they are.
    /// </summary>
    void OnDestroy()
    {
        SkinIDList_.Clear();
        NormalComboList_.Clear();
        RareComboList_.Clear();
        ComboTree_.Clear();
        SkinIndexList_.Clear();
    }

    /// <summary>
    /// value must implement ICharacterValue: otherwise the as cast yields null and the first
    /// property read throws NullReferenceException. AttackPoint, ArmorPoint, HealthPoint,
    /// SkillPoint, the combo lists and ComboTree are not assigned here, so they keep their current
    /// values.
    /// </summary>
    public void CopyValue(ISingleValue value)
    {
        ICharacterValue iCharValue = value as ICharacterValue;

        CharID_ = iCharValue.CharID;
        CharIndex_ = iCharValue.CharIndex;
        Level_ = iCharValue.Level;
        Exp_ = iCharValue.Exp;
        SectionExp_ = iCharValue.SectionExp;
        TotalExp_ = iCharValue.TotalExp;

        SkinID_ = iCharValue.SkinID;
        WeaponID_ = iCharValue.WeaponID;
        // Clearing and re-adding keeps this list instance, so references taken earlier through
        // SkinIDList see the new contents. If value is this same object, the Clear also empties
        // the source, and the list ends up empty.
        SkinIDList_.Clear();
        for (int i = 0; i < iCharValue.SkinIDList.Count; ++i )
        {
            SkinIDList_.Add(iCharValue.SkinIDList[i]);
        }
        // Both loops run to this object's ten-slot length and read the source at the same index,
        // overwriting every slot.
        for (int i = 0; i < SkillIDs.Length; ++i ) SkillIDs_[i] = iCharValue.SkillIDs[i];
        for (int i = 0; i < SkillIndexes.Length; ++i) SkillIndexes_[i] = iCharValue.SkillIndexes[i];
        SkinIndex_ = iCharValue.SkinIndex;
        // Same clear-then-refill pattern as SkinIDList_, with the same result if value is this
        // object.
        SkinIndexList_.Clear();
        for (int i = 0; i < iCharValue.SkinIndexList.Count; ++i)
        {
            SkinIndexList_.Add(iCharValue.SkinIndexList[i]);
        }
        WeaponIndex_ = iCharValue.WeaponIndex;
        MaxSkillSlot_ = iCharValue.MaxSkillSlot;
        MinSkillSlot_ = iCharValue.MinSkillSlot;
        NormalWin_ = iCharValue.NormalWin;
        NormalLose_ = iCharValue.NormalLose;
        TourneyWin_ = iCharValue.TourneyWin;
        TourneyLose_ = iCharValue.TourneyLose;
    }
}
