/// <summary>
/// The result of one hit, shared through the store.
/// </summary>
public class AttackInfoValue : ASingleValue, IAttackInfoValue
{
    public enum Option
    {
    }

    /// <summary>
    /// Each public field that ends in an underscore is the writable store behind the read-only
    /// property next to it; the code that fills the value sets the fields, and readers use the
    /// properties.
    /// </summary>
    public Option Opt_;
    public Option Opt { get { return Opt_; } }
    public int Damage_;
    public int Damage { get { return Damage_; } }
    public bool IsCritical_;
    public bool IsCritical { get { return IsCritical_; } }
    public string CommandName_;
    public string CommandName { get { return CommandName_; } }
    public int SwingDir_;
    public int SwingDir { get { return SwingDir_; } }
    public bool IsSkill_;
    public bool IsSkill { get { return IsSkill_; } }
    /// <summary>
    /// Nothing here derives SkillTotalDamage from SkillDamage or ties either one to IsSkill_;
    /// whoever fills the value sets each of them, and any left unset stays 0.
    /// </summary>
    public int SkillDamage_;
    public int SkillDamage { get { return SkillDamage_; } }
    public int SkillTotalDamage_;
    public int SkillTotalDamage { get { return SkillTotalDamage_; } }
    public SigSection HitSig_;
    public SigSection HitSig { get { return HitSig_; } }
    public int BeHitType_;
    public int BeHitType { get { return BeHitType_; } }
}
