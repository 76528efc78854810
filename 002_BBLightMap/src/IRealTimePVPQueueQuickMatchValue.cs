/// <summary>
/// Read-only store value with three real-time PVP quick-match flags: queued, connecting and host
/// connected.
/// </summary>
public interface IRealTimePVPQueueQuickMatchValue : ISingleValue, IStoreValue
{
    bool IsQueue { get; }
    bool IsConnecting { get; }
    bool IsHostConnected { get; }
}
