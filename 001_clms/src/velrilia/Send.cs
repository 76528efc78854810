namespace velrilia
{
    /// <summary>
    /// Sent message ids run in sequence from 4000 to 4005, all within the range of the ushort that
    /// ISend.GetPacketId returns.
    /// </summary>
    public enum Send
    {
        CRM_KEEP_ALIVE_REQ = 4000,
        CRM_REGISTER_ROOM_REQ = 4001,
        CRM_UNREGISTER_ROOM_REQ = 4002,
        CRM_NOTIFY_ROOM_RESULT_REQ = 4003,
        CRM_MS_ALLOC_ROOM_REQ = 4004,
        CRM_READY_ROOM_REQ = 4005,
    }
}
