/*
 * Serializes a rune-destroy request as a fixed 24-byte little-endian body: item id (8 bytes), then
 * socket slot, force, gold cost and ruby cost (4 bytes each).
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_DestroySocketedRuneReq : ISend { public static ushort Type = 1011;
	public ulong target_item_id;
	public uint socket_slot;
	public uint force;
	public uint cost_gold;
	public uint cost_ruby;

public static string GetPacketName() { return "CM_DESTROY_SOCKETED_RUNE_REQ"; }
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

			writer.Write(target_item_id);
			writer.Write(socket_slot);
			writer.Write(force);
			writer.Write(cost_gold);
			writer.Write(cost_ruby);

	// No field here has tail data, so the result is only the 24 fixed bytes.
	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
