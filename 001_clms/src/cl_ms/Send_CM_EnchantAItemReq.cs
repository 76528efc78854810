/*
 * Serializes an enchant request as a fixed 100-byte body: destination item id, exactly ten source
 * item ids of 8 bytes each, then force, gold cost and ruby cost as 4-byte values.
 */
namespace cl_ms
{
using System;
using System.IO;
using System.Diagnostics;

	public class Send_CM_EnchantAItemReq : ISend { public static ushort Type = 1013;
	public ulong dst_item_id;
	public ulong[] src_item_id = new ulong[10];
	public uint force;
	public uint cost_gold;
	public uint cost_ruby;

public static string GetPacketName() { return "CM_ENCHANT_AITEM_REQ"; }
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

			writer.Write(dst_item_id);
	// The array must hold exactly ten ids; unused slots are sent as whatever they contain, zero by
	// default.
	Trace.Assert(src_item_id.Length == 10);
	for (int i = 0; i < 10; i++)
	{
			writer.Write(src_item_id[i]);

	}
			writer.Write(force);
			writer.Write(cost_gold);
			writer.Write(cost_ruby);

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
