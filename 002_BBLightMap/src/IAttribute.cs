/*
 * Contract for a character's combat attributes: raw stats, buff add and remove hooks, derived N_
 * values for HP, armor, damage ranges, drain ratios and durations, perfect and good ratios, and an
 * initializer fed from ParamPlayerData.
 */
using UnityEngine;
using BBGame;

public interface IAttribute {
    string AttackType { get; }
    float MinDamage { get; }
    float MaxDamage { get; }
    float AttackDamage { get; }
    float Penetration { get; }
    float PenetrationChance { get; }
    float CriticalChance { get; }
    float CriticalDamage { get; }
    float TrueDamage { get; }
    float Armor { get; }
    float Health { get; }
    float SlashResist { get; }
    float CrashResist { get; }
    float PierceResist { get; }

    /// <summary>
    /// Flat buffs and ratio buffs each have their own add/remove pair.
    /// </summary>
    void AddBuff( IBuffInfo buff );
    void RemoveBuff( IBuffInfo buff );
    void AddRatioBuff( IBuffInfo buff );
    void RemoveRatioBuff( IBuffInfo buff );

	#region N_Formula
	// HP
	float N_HP { get; }

	// Armor
    float N_Armor { get; }
    float N_PierceArmor { get; }

	// StandDamage
    MinMaxValue N_StandardDamage { get; }
    MinMaxValue N_CriticalDamage { get; }
    MinMaxValue N_PierceDamage { get; }

	// Drain Damage
    float N_VampiricRatio { get; }
    float N_BleedRatio { get; }
    float N_ThornsRatio { get; }

	// Duration
    float N_BleedTime { get; }
    float N_SlowTime { get; }
	#endregion

	float PerfectRatio { get; }
	float GoodRatio { get; }

	void InitializeAttr( ParamPlayerData playerData );
}

