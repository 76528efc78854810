/*
 * Wraps one win flag as a component read through IGameResultValue. Create attaches a new instance
 * with the flag false.
 */
using ElsaTec.CSValueList;

public class GameResultValue : ASingleValue, IGameResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<GameResultValue>();
    }
}
