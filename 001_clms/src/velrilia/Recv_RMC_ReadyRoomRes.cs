/*
 * Parses a ready-room response as a fixed 16-byte body: 4-byte result, 8-byte conn_id and 4-byte
 * room_id. No field uses an offset, so the deferred list stays empty; a short buffer makes
 * BinaryReader throw.
 */
namespace velrilia
{

using System;
using System.IO;
using cl_ms;
using System.Collections.Generic;

public class Recv_RMC_ReadyRoomRes
{
	public static ushort Type = 4507;
	public uint result;
	public ulong conn_id;
	public uint room_id;

public static string GetPacketName() { return "RMC_READY_ROOM_RES"; }
public virtual ushort _Type { get { return Type; } }
public virtual string _Name { get { return GetPacketName(); } }

public void Read(byte[] data, int size)
{
    MemoryStream stream = new MemoryStream(data);
    BinaryReader reader = new BinaryReader(stream);
    List<Util.runLater> laterToRun = new List<Util.runLater>();

			result = reader.ReadUInt32();
			conn_id = reader.ReadUInt64();
			room_id = reader.ReadUInt32();
    foreach (var run in laterToRun)
        {
            run.Invoke();
        }
    }
}
}
