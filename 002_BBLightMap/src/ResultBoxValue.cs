/*
 * Describes one result box as a component: a uint box index, an eBoxState, a uint item index and a
 * uint gold amount. The fields are readable through IResultBoxValue and take their defaults on
 * creation.
 */
using ElsaTec.CSValueList;

public class ResultBoxValue : ASingleValue, IResultBoxValue
{
    public uint BoxIndex_;
    public uint BoxIndex { get { return BoxIndex_; } }
    public eBoxState BoxState_;
    public eBoxState BoxState { get { return BoxState_; } }
    public uint ItemIndex_;
    public uint ItemIndex { get { return ItemIndex_; } }
    public uint AcquiredGold_;
    public uint AcquiredGold { get { return AcquiredGold_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ResultBoxValue>();
    }
}
