/*
 * Carries a win flag and two unsigned amounts as a component read through IAssassinResultValue.
 * Create attaches a new instance to the given GameObject with all three at their defaults.
 */
using ElsaTec.CSValueList;

public class AssassinResultValue : ASingleValue, IAssassinResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public uint AcquiredGold_;
    public uint AcquiredGold { get { return AcquiredGold_; } }
    public uint AcquiredRuby_;
    public uint AcquiredRuby { get { return AcquiredRuby_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<AssassinResultValue>();
    }
}
