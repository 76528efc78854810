/// <summary>
/// Describes one landed attack: its damage and critical flag, the command and swing behind it, and
/// separate skill damage totals.
/// </summary>
public interface IAttackInfoValue : ISingleValue, IStoreValue {
    AttackInfoValue.Option Opt { get; }
    int Damage { get; }
    bool IsCritical { get; }
    string CommandName { get; }
    int SwingDir { get; }
    bool IsSkill { get; }
    int SkillDamage { get; }
    int SkillTotalDamage { get; }
    SigSection HitSig { get; }
    int BeHitType { get; }
}
