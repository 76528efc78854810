/*
 * Holds a win flag, an eGiftBox value, a signed point result and a game-broken flag as a component
 * read through IRealTimePVPResultValue.
 */
using ElsaTec.CSValueList;


public class RealTimePVPResultValue : ASingleValue, IRealTimePVPResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public eGiftBox GiftBox_;
    public eGiftBox GiftBox { get { return GiftBox_; } }
    public int ResultPoint_;
    public int ResultPoint { get { return ResultPoint_; } }
    public bool isGameBroken_;
    public bool IsGameBroken { get { return isGameBroken_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RealTimePVPResultValue>();
    }

    /// <summary>
    /// Sets the game-broken flag. Nothing in this class clears it, though the public field can
    /// still be written directly.
    /// </summary>
    public void SetGameBrokenTrue()
    {
        isGameBroken_ = true;
    }
}
