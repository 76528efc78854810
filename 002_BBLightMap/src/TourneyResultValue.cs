/*
 * Holds a win flag and a signed Exp_ amount as a component. Create attaches a new instance with
 * both fields at their defaults.
 */
using ElsaTec.CSValueList;


public class TourneyResultValue : ASingleValue, ITourneyResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public int Exp_;
    public int Exp { get { return Exp_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TourneyResultValue>();
    }
}
