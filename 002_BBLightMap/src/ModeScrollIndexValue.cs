/*
 * Holds a signed ModeIndex_ as a component. A newly created instance starts at 0, and nothing here
 * bounds the index to any range.
 */
using ElsaTec.CSValueList;

public class ModeScrollIndexValue : ASingleValue, IModeScrollIndexValue
{
    public int ModeIndex_;
    public int ModeIndex { get { return ModeIndex_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ModeScrollIndexValue>();
    }
}
