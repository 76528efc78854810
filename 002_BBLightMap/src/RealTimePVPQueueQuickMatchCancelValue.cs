/*
 * Holds one uint Reason_ as a component. This class gives its values no meaning, and a new
 * instance starts at 0.
 */
using ElsaTec.CSValueList;

public class RealTimePVPQueueQuickMatchCancelValue : ASingleValue, IRealTimePVPQueueQuickMatchCancelValue
{
    public uint Reason_;
    public uint Reason { get { return Reason_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RealTimePVPQueueQuickMatchCancelValue>();
    }
}
