/*
 * Stores a win flag and two unsigned amounts as a component read through IPVPResultValue. Create
 * attaches a new instance with all three fields at their defaults.
 */
using ElsaTec.CSValueList;

public class PVPResultValue : ASingleValue, IPVPResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public uint PlunderedGold_;
    public uint PlunderedGold { get { return PlunderedGold_; } }
    public uint AcquiredCrown_;
    public uint AcquiredCrown { get { return AcquiredCrown_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<PVPResultValue>();
    }
}
