/*
 * Serializes an inventory-list request whose body is the 8-byte start_item_id, written
 * little-endian by BinaryWriter.
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_ListInventoryReq : ISend { public static ushort Type = 1008;
	public ulong start_item_id;

public static string GetPacketName() { return "CM_LIST_INVENTORY_REQ"; }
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

			// This is the only field, so the returned array is exactly 8 bytes and nothing goes to
			// the tail buffer.
			writer.Write(start_item_id);

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
