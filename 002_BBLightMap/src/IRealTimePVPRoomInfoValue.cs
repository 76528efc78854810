/// <summary>
/// Read-only store value with a real-time PVP room's IP string, port, key and local room ID.
/// </summary>
public interface IRealTimePVPRoomInfoValue : ISingleValue, IStoreValue
{
    string RoomIP { get; }
    uint RoomPort { get; }
    uint RoomKey { get; }
    uint LocalRoomID { get; }
}
