/*
 * Snapshot of a character's stats as a component: level, name, attack, defence, health,
 * penetration and critical figures, three resist values, true damage, power and attack type.
 * Create attaches it, and the read-only properties return each field as stored, with no derived
 * values.
 */
using UnityEngine;

public class CharacterStatusValue : ASingleValue, ICharacterStatusValue
{
    #region field
    public uint Level_;
    public string CharacterName_;
    /// <summary>
    /// Stats are floats with no range checks, so any value written, including a negative one, is
    /// returned as is.
    /// </summary>
    public float Attack_;
    public float Defence_;
    public float Health_;
    public float Penetration_;
    public float PenetrationChance_;
    public float CriticalChance_;
    public float CriticalDamage_;
    public float SlashResist_;
    public float PierceResist_;
    public float CrashResist_;
    public float TrueDamage_;
    public float Power_;
    /// <summary>
    /// AttackType_ is a string and stays null until it is set.
    /// </summary>
    public string AttackType_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<CharacterStatusValue>();
    }
    #endregion function

    #region property
    public uint Level { get { return Level_; } }
    public string CharacterName { get { return CharacterName_; } }
    public float Attack { get { return Attack_; } }
    public float Defence { get { return Defence_; } }
    public float Health { get { return Health_; } }
    public float Penetration { get { return Penetration_; } }
    public float PenetrationChance { get { return PenetrationChance_; } }
    public float CriticalChance { get { return CriticalChance_; } }
    public float CriticalDamage { get { return CriticalDamage_; } }
    public float SlashResist { get { return SlashResist_; } }
    public float PierceResist { get { return PierceResist_; } }
    public float CrashResist { get { return CrashResist_; } }
    public float TrueDamage { get { return TrueDamage_; } }
    public float Power { get { return Power_; } }
    public string AttackType { get { return AttackType_; } }
    #endregion property
}
