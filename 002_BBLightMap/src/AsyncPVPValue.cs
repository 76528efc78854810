/*
 * Stores a win flag, an eGiftBox value, two signed int results and a ulong match id as a component
 * readable through IAsyncPVPValue. Create attaches a new instance with every field at its default.
 */
using ElsaTec.CSValueList;

public class AsyncPVPValue : ASingleValue, IAsyncPVPValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public eGiftBox GiftBox_;
    public eGiftBox GiftBox { get { return GiftBox_; } }
    public int ResultPoint_;
    public int ResultPoint { get { return ResultPoint_; } }
    public int ResultEXP_;
    public int ResultEXP { get { return ResultEXP_; } }
    public ulong ResultMatchID_;
    public ulong ResultMatchID { get { return ResultMatchID_; } }
    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<AsyncPVPValue>();
    }
}
