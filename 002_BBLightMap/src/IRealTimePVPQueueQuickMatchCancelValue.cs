/// <summary>
/// Read-only store value giving the numeric Reason a real-time PVP quick-match queue was cancelled.
/// </summary>
public interface IRealTimePVPQueueQuickMatchCancelValue : ISingleValue, IStoreValue
{
    uint Reason { get; }
}
