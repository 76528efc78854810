/*
 * Holds a battle result as a component: a win flag, three unsigned amounts, an item count and an
 * array of item indexes.
 */
using ElsaTec.CSValueList;

public class PVEResultValue : ASingleValue , IPVEResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public uint AcquiredGold_;
    public uint AcquiredGold { get { return AcquiredGold_; } }
    public uint AcquiredEXP_;
    public uint AcquiredEXP { get { return AcquiredEXP_; } }
    public uint Grade_;
    public uint Grade { get { return Grade_; } }
    /// <summary>
    /// ItemIndexes_ starts with three zeroed slots. ItemCount_ is a separate field, and nothing
    /// here keeps it within that length or in step with the array.
    /// </summary>
    public int ItemCount_ = 0;
    public int ItemCount { get { return ItemCount_; } }
    public uint[] ItemIndexes_ = new uint[3];
    public uint[] ItemIndexes { get { return ItemIndexes_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<PVEResultValue>();
    }
}
