/*
 * Serializes a character-list request, which has no fields, so GetBytes returns an empty byte
 * array.
 */
namespace cl_ms
{
using System;
using System.IO;

	public class Send_CM_ListCharacterReq : ISend { public static ushort Type = 1006;

public static string GetPacketName() { return "CM_LIST_CHARACTER_REQ"; }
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

	// size_tailing_data starts at 0 and nothing changes it, so the output stays empty.
	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
