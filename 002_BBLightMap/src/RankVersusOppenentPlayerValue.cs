/*
 * Holds one opponent record for ranked versus as a component: a search flag, account identity,
 * rank, character data, five uint arrays and float combat stats, readable through
 * IRankVersusOppenentPlayerValue. Create attaches a new instance with every field at its default,
 * so IsSearch_ starts false and the strings and arrays start null.
 */
using ElsaTec.CSValueList;

public class RankVersusOppenentPlayerValue : ASingleValue, IRankVersusOppenentPlayerValue
{
    /// <summary>
    /// IsSearch_ is set by whoever fills the fields. Nothing here links it to whether the other
    /// fields are populated.
    /// </summary>
    public bool IsSearch_;
    public bool IsSearch { get { return IsSearch_; } }
    public ulong AccountID_;
    public ulong AccountID { get { return AccountID_; } }
    public string AccountName_;
    public string AccountName { get { return AccountName_; } }
    public uint AccountLevel_;
    public uint AccountLevel { get { return AccountLevel_; } }
    public uint Rank_;
    public uint Rank { get { return Rank_; } }
    public uint CharacterIndex_;
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint CharacterLevel_;
    public uint CharacterLevel { get { return CharacterLevel_; } }
    /// <summary>
    /// The array fields are null until assigned. Their getters return the arrays themselves, so
    /// elements can be changed through the read-only interface.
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
    /// The float stats default to 0 and are stored as given. Nothing here derives one from another
    /// or checks MinDamage_ against MaxDamage_.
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
        return go.AddComponent<RankVersusOppenentPlayerValue>();
    }
}
