/*
 * Read-only record of one ranked versus match, kept as a single store value. It holds the match's
 * ID, time and numeric result, then an account and a character with their levels. Ability points
 * and item, rune and skill indexes come as arrays, and battle stats as floats. Only getters are
 * declared, so the implementing class sets the values.
 */
using System;

public interface IRankVersusHistoryValue : ISingleValue, IStoreValue
{
    ulong RankVersusID { get; }
    System.DateTime RankVersusTime { get; }
    uint Result { get; }
    ulong AccountID { get; }
    string AccountName { get; }
    uint AccountLevel { get; }
    uint CharacterIndex { get; }
    uint CharacterLevel { get; }
    uint[] AbilityPoints { get; }
    uint[] ItemIndexes { get; }
    uint[] ItemLevels { get; }
    uint[] RuneIndexes { get; }
    uint[] SkillIndexes { get; }
    float MinDamage { get; }
    float MaxDamage { get; }
    float AttackDamage { get; }
    float Armor { get; }
    float Health { get; }
    float Penetration { get; }
    float PenetrationChance { get; }
    float CriticalChance { get; }
    float CriticalDamage { get; }
    float TrueDamage { get; }
    float SlashResist { get; }
    float PierceResist { get; }
    float CrashResist { get; }
    float Power { get; }
    string AttackType { get; }
    uint AI { get; }
}
