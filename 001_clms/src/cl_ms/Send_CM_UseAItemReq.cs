/*
 * Serializes an item-use request as a fixed 16-byte body: item_id then target_char_id, each an
 * 8-byte little-endian value.
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_UseAItemReq : ISend { public static ushort Type = 1009;
	public ulong item_id;
	public ulong target_char_id;

public static string GetPacketName() { return "CM_USE_AITEM_REQ"; }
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

			writer.Write(item_id);
			// Bytes 0-7 hold item_id and 8-15 target_char_id; with no tail data the array is
			// exactly 16 bytes.
			writer.Write(target_char_id);

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
