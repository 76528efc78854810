/*
 * Holds one real-time PVP opponent record as a component: search and value-change flags, account
 * identity, character data, five uint arrays and float combat stats, readable through
 * IRealTimePVPOppenentPlayerValue. Create attaches a new instance with both flags false, numbers
 * at 0, and strings and arrays null.
 */
using ElsaTec.CSValueList;

public class RealTimePVPOppenentPlayerValue : ASingleValue, IRealTimePVPOppenentPlayerValue
{
    public bool IsSearch_;
    public bool IsSearch { get { return IsSearch_; } }
    /// <summary>
    /// IsValueChange_ is a plain flag that this class never sets or clears. Whoever writes the
    /// other fields must also manage it.
    /// </summary>
    public bool IsValueChange_;
    public bool IsValueChange { get { return IsValueChange_; } }
    public ulong AccountID_;
    public ulong AccountID { get { return AccountID_; } }
    public string AccountName_;
    public string AccountName { get { return AccountName_; } }
    public uint AccountLevel_;
    public uint AccountLevel { get { return AccountLevel_; } }
    public uint CharacterIndex_;
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint CharacterLevel_;
    public uint CharacterLevel { get { return CharacterLevel_; } }
    /// <summary>
    /// The arrays are null until assigned, and no lengths are fixed here. The getters hand out the
    /// arrays themselves, so elements stay writable through the interface.
    /// </summary>
    public uint[] AbilityPoints_;
    public uint[] AbilityPoints { get { return AbilityPoints_; } }
    public uint[] ItemIndexes_;
    public uint[] ItemIndexes { get { return ItemIndexes_; } }
    public uint[] ItemLevels_;
    public uint[] ItemLevels { get { return ItemLevels_; } }
    public uint[] RuneIndexes_;
    public uint[] RuneIndexes { get { return RuneIndexes_; } }
    public uint[] SkillIndexes_;
    public uint[] SkillIndexes { get { return SkillIndexes_; } }
    /// <summary>
    /// The float stats default to 0 and are kept exactly as assigned, with no checks between
    /// related pairs.
    /// </summary>
    public float MinDamage_;
    public float MinDamage { get { return MinDamage_; } }
    public float MaxDamage_;
    public float MaxDamage { get { return MaxDamage_; } }
    public float AttackDamage_;
    public float AttackDamage { get { return AttackDamage_; } }
    public float Armor_;
    public float Armor { get { return Armor_; } }
    public float Health_;
    public float Health { get { return Health_; } }
    public float Penetration_;
    public float Penetration { get { return Penetration_; } }
    public float PenetrationChance_;
    public float PenetrationChance { get { return PenetrationChance_; } }
    public float CriticalChance_;
    public float CriticalChance { get { return CriticalChance_; } }
    public float CriticalDamage_;
    public float CriticalDamage { get { return CriticalDamage_; } }
    public float TrueDamage_;
    public float TrueDamage { get { return TrueDamage_; } }
    public float Power_;
    public float Power { get { return Power_; } }
    /// <summary>
    /// AttackType_ is free text and is null until assigned.
    /// </summary>
    public string AttackType_;
    public string AttackType { get { return AttackType_; } }
    public float SlashResist_;
    public float SlashResist { get { return SlashResist_; } }
    public float PierceResist_;
    public float PierceResist { get { return PierceResist_; } }
    public float CrashResist_;
    public float CrashResist { get { return CrashResist_; } }
    public uint AI_;
    public uint AI { get { return AI_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RealTimePVPOppenentPlayerValue>();
    }
}
