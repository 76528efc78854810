/*
 * Holds three queue-state flags as a component, and all three are false on creation.
 */
using ElsaTec.CSValueList;

public class RealTimePVPQueueQuickMatchValue : ASingleValue, IRealTimePVPQueueQuickMatchValue
{
    public bool IsQueue_;
    public bool IsQueue { get { return IsQueue_; } }
    /// <summary>
    /// The lower-case fields isConnecting_ and isHostConnected_ back the capitalized properties, so
    /// code that sets them must use the lower-case names.
    /// </summary>
    public bool isConnecting_;
    public bool IsConnecting { get { return isConnecting_; } }
    public bool isHostConnected_;
    public bool IsHostConnected { get { return isHostConnected_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RealTimePVPQueueQuickMatchValue>();
    }
}
