namespace velrilia
{

using System;
using System.IO;
using cl_ms;
using System.Collections.Generic;

/// <summary>
/// Room-result reply: result, connection id and room id, read in this fixed order as 16 bytes.
/// </summary>
public class Recv_RMC_NotifyRoomResultRes
{
	public static ushort Type = 4503;
	public uint result;
	public ulong conn_id;
	public uint room_id;

public static string GetPacketName() { return "RMC_NOTIFY_ROOM_RESULT_RES"; }
public virtual ushort _Type { get { return Type; } }
public virtual string _Name { get { return GetPacketName(); } }

public void Read(byte[] data, int size)
{
    MemoryStream stream = new MemoryStream(data);
    BinaryReader reader = new BinaryReader(stream);
    // Nothing is queued here because there are no offset fields.
    List<Util.runLater> laterToRun = new List<Util.runLater>();

			result = reader.ReadUInt32();
			conn_id = reader.ReadUInt64();
			room_id = reader.ReadUInt32();
    foreach (var runable in laterToRun)
        {
            runable.Invoke();
        }
    }
}
}
