/*
 * Declares one handler for each typed received packet, and each handler returns a Result that
 * reports how the packet was handled.
 */
namespace velrilia
{
    public interface IRMToCLHandler
    {
        Result On_RMC_KeepAliveRes(Recv_RMC_KeepAliveRes packet);
        Result On_RMC_RegisterRoomRes(Recv_RMC_RegisterRoomRes packet);
        Result On_RMC_UnregisterRoomRes(Recv_RMC_UnregisterRoomRes packet);
        Result On_RMC_NotifyRoomResultRes(Recv_RMC_NotifyRoomResultRes packet);
        Result On_RMC_AllocRoomNtf(Recv_RMC_AllocRoomNtf packet);
        Result On_RMC_ReadyRoomRes(Recv_RMC_ReadyRoomRes packet);
    }
}
