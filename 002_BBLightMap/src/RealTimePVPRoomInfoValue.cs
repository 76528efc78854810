/*
 * Holds a room address string and three uint numbers as a component. The explicit zero
 * initializers match the defaults, and RoomIP_ stays null until assigned.
 */
using ElsaTec.CSValueList;

public class RealTimePVPRoomInfoValue : ASingleValue , IRealTimePVPRoomInfoValue
{
    public string RoomIP_;
    public string RoomIP { get { return RoomIP_; } }
    public uint RoomPort_ = 0;
    public uint RoomPort { get { return RoomPort_; } }
    public uint RoomKey_ = 0;
    public uint RoomKey { get { return RoomKey_; } }
    public uint LocalRoomID_ = 0;
    public uint LocalRoomID { get { return LocalRoomID_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RealTimePVPRoomInfoValue>();
    }
}
