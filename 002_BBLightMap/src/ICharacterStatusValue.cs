/// <summary>
/// Character status snapshot: level, name, attack, defence, health, penetration and critical
/// figures, per-type resistances, true damage, power, and the attack type as a string.
/// </summary>
public interface ICharacterStatusValue : ISingleValue, IStoreValue {
    uint Level { get; }
    string CharacterName { get; }
    float Attack { get; }
    float Defence { get; }
    float Health { get; }
    float Penetration { get; }
    float PenetrationChance { get; }
    float CriticalChance { get; }
    float CriticalDamage { get; }
    float SlashResist { get; }
    float PierceResist { get; }
    float CrashResist { get; }
    float TrueDamage { get; }
    float Power { get; }
    string AttackType { get; }
}
