/*
 * Holds one item's identity, progression, equip state and combat stats as a Unity component.
 * Callers set the public underscore fields, and the IItemValue getters return them unchanged.
 * CopyValue overwrites every field from another IItemValue, writing the socket values into this
 * item's own array rather than taking the source's array. Create attaches a new instance to a
 * GameObject and copies nothing from the instance it is called on.
 */
using System;

public class ItemValue : ASingleValue, IItemValue
{
    #region ItemValue
    public ulong ItemID_ = 0;
    public uint ItemIndex_ = 0;
    public eItemType ItemType_;
    public uint Amount_ = 0;
    public uint TotalExp_ = 0;
    public uint Level_ = 0;
    public uint Exp_ = 0;
    public uint SectionExp_ = 0;
    public eItemGrade Grade_;
    /// <summary>
    /// Holds five sockets. CopyValue loops over this array's length, so the source's Sockets must
    /// hold at least as many entries, or IndexOutOfRangeException is thrown.
    /// </summary>
    public uint[] Sockets_ = new uint[5];
    public bool IsEquip_ = false;
    public bool IsNew_ = false;
    public uint EnchantFailCount_ = 0;
    /// <summary>
    /// Zero ticks, the same value as DateTime.MinValue, until a real time is assigned or copied in.
    /// </summary>
    public DateTime UsingTime_ = new DateTime(0);

    public float MinDamage_ = 0;
    public float MaxDamage_ = 0;
    public float AttackDamage_ = 0;
    public float Penetration_ = 0;
    public float PenetrationChance_ = 0;
    public float CriticalChance_ = 0;
    public float CriticalDamage_ = 0;
    public float TrueDamage_ = 0;
    public float Armor_ = 0;
    public float Health_ = 0;
    public float SlashResist_ = 0;
    public float CrashResist_ = 0;
    public float PierceResist_ = 0;
    public float Power_ = 0;
    public uint UseCharacter_ = 0;
    #region implement IItemValue
    

    public ulong ItemID { get { return ItemID_; } }
    public uint ItemIndex { get { return ItemIndex_; } }
    public eItemType ItemType { get { return ItemType_; } }
    public uint Amount { get { return Amount_; } }
    public uint TotalExp { get { return TotalExp_; } }
    public uint Level { get { return Level_; } }
    public uint Exp { get { return Exp_; } }
    public uint SectionExp { get { return SectionExp_; } }
    public eItemGrade Grade { get { return Grade_; } }
    /// <summary>
    /// Returns the live array, so changing one of its elements changes this item.
    /// </summary>
    public uint[] Sockets { get { return Sockets_; } }
    public bool IsEquip { get { return IsEquip_; } }
    public bool IsNew { get { return IsNew_; } }
    public uint EnchantFailCount { get { return EnchantFailCount_; } }
    public DateTime UsingTime { get { return UsingTime_; } }
    public float MinDamage { get { return MinDamage_; } }
    public float MaxDamage { get { return MaxDamage_; } }
    public float AttackDamage { get { return AttackDamage_; } }
    public float Penetration { get { return Penetration_; } }
    public float PenetrationChance { get { return PenetrationChance_; } }
    public float CriticalChance { get { return CriticalChance_; } }
    public float CriticalDamage { get { return CriticalDamage_; } }
    public float TrueDamage { get { return TrueDamage_; } }
    public float Armor { get { return Armor_; } }
    public float Health { get { return Health_; } }
    public float SlashResist { get { return SlashResist_; } }
    public float CrashResist { get { return CrashResist_; } }
    public float PierceResist { get { return PierceResist_; } }
    public float Power { get { return Power_; } }
    public uint UseCharacter { get { return UseCharacter_; } }
    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ItemValue>();
    }

    /// <summary>
    /// value must implement IItemValue: otherwise the as cast gives null and the first read throws
    /// NullReferenceException. The assignments follow a different order from the field
    /// declarations, but every field is covered.
    /// </summary>
    public void CopyValue(ISingleValue value)
    {
        IItemValue iItemValue = value as IItemValue;

        ItemID_ = iItemValue.ItemID;
        ItemIndex_ = iItemValue.ItemIndex;
        ItemType_ = iItemValue.ItemType;
        Amount_ = iItemValue.Amount;
        TotalExp_ = iItemValue.TotalExp;
        Level_ = iItemValue.Level;
        Exp_ = iItemValue.Exp;
        SectionExp_ = iItemValue.SectionExp;
        Grade_ = iItemValue.Grade;
        // Copies element by element, so the two items keep separate arrays, and later changes to
        // the source's sockets do not reach this item.
        for (int i = 0; i < Sockets_.Length; ++i) Sockets_[i] = iItemValue.Sockets[i];
        IsEquip_ = iItemValue.IsEquip;
        IsNew_ = iItemValue.IsNew;
        MinDamage_ = iItemValue.MinDamage;
        MaxDamage_ = iItemValue.MaxDamage;
        AttackDamage_ = iItemValue.AttackDamage;
        Penetration_ = iItemValue.Penetration;
        PenetrationChance_ = iItemValue.PenetrationChance;
        CriticalChance_ = iItemValue.CriticalChance;
        CriticalDamage_ = iItemValue.CriticalDamage;
        TrueDamage_ = iItemValue.TrueDamage;
        Armor_ = iItemValue.Armor;
        Health_ = iItemValue.Health;
        SlashResist_ = iItemValue.SlashResist;
        CrashResist_ = iItemValue.CrashResist;
        PierceResist_ = iItemValue.PierceResist;
        Power_ = iItemValue.Power;
        UsingTime_ = iItemValue.UsingTime;
        UseCharacter_ = iItemValue.UseCharacter;
        EnchantFailCount_ = iItemValue.EnchantFailCount;
    }
}
