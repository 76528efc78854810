namespace velrilia
{

using System;
using System.IO;
using cl_ms;
using System.Collections.Generic;

/// <summary>
/// Keep-alive reply carrying only a 4-byte result. A short buffer throws EndOfStreamException,
/// which the dispatcher catches.
/// </summary>
public class Recv_RMC_KeepAliveRes
{
	public static ushort Type = 4500;
	public uint result;

public static string GetPacketName() { return "RMC_KEEP_ALIVE_RES"; }
public virtual ushort _Type { get { return Type; } }
public virtual string _Name { get { return GetPacketName(); } }

public void Read(byte[] data, int size)
{
    MemoryStream stream = new MemoryStream(data);
    BinaryReader reader = new BinaryReader(stream);
    List<Util.runLater> laterToRun = new List<Util.runLater>();

			result = reader.ReadUInt32();
    foreach (var runable in laterToRun)
        {
            runable.Invoke();
        }
    }
}
}
