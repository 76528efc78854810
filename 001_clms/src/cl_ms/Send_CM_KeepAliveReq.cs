/*
 * Serializes a keep-alive request whose body is the client time as an 8-byte Windows file time.
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_KeepAliveReq : ISend { public static ushort Type = 1005;
	public DateTime client_time;

public static string GetPacketName() { return "CM_KEEP_ALIVE_REQ"; }
public virtual ushort _Type { get { return Type; } }
public virtual string _Name { get { return GetPacketName(); } }
public virtual ushort GetPacketId()
{
	return _Type;
}
public virtual byte[] GetBytes()
{
	MemoryStream ms = new MemoryStream();
	BinaryWriter writer = new BinaryWriter(ms);
	MemoryStream ms_tailing_data = new MemoryStream();
	BinaryWriter tailing_data_writer = new BinaryWriter(ms_tailing_data);
	ushort size_tailing_data = 0;

			// ToFileTime converts to UTC and counts 100-nanosecond ticks since 1601-01-01; a
			// default DateTime, year 1, makes it throw.
			writer.Write(client_time.ToFileTime());

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
