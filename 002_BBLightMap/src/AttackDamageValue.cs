/// <summary>
/// The damage one attack dealt, shared through the store, with its option bits.
/// </summary>
public class AttackDamageValue : ASingleValue, IAttackDamageValue
{
    [System.Flags]
    public enum Options
    {
    }

    public int Damage_;
    public int Damage { get { return Damage_; } }
    public float Coef_;
    public float Coef { get { return Coef_; } }
    public bool IsIgnored_;
    public bool IsIgnored { get { return IsIgnored_; } }
    public bool IsAbsorbed_;
    public bool IsAbsorbed { get { return IsAbsorbed_; } }
    public int Options_;

    public bool HasOption(int mask) { return (Options_ & mask) != 0; }
    public bool HasOption(Options opt) { return HasOption((int)opt); }
}
