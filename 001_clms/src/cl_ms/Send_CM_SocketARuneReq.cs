/*
 * Serializes a rune-socket request as a fixed 20-byte body: rune item id and target item id (8
 * bytes each) followed by the 4-byte socket slot.
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_SocketARuneReq : ISend { public static ushort Type = 1010;
	public ulong rune_item_id;
	public ulong target_item_id;
	public uint socket_slot;

public static string GetPacketName() { return "CM_SOCKET_ARUNE_REQ"; }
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

			writer.Write(rune_item_id);
			writer.Write(target_item_id);
			// socket_slot sits at bytes 16-19; there is no tail, so the array ends here.
			writer.Write(socket_slot);

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
