/*
 * Serializes a nickname-change request: an 8-byte offset forms the whole fixed part, and the
 * euc-kr encoded nickname follows with a zero terminator, so "bob" gives 8 + 4 = 12 bytes.
 */
namespace cl_ms
{
using System;
using System.IO;
using System.Diagnostics;

	public class Send_CM_ChangeNicknameReq : ISend { public static ushort Type = 1004;
	public const uint new_nickname__constrain_max_size = 100;
	public string new_nickname;

public static string GetPacketName() { return "CM_CHANGE_NICKNAME_REQ"; }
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
	int size_tailing_data = 0;

		if (new_nickname == null) new_nickname = "";// string is type 'null'
		// The limit counts characters before encoding, so the encoded byte length may be larger.
		Trace.Assert(new_nickname.Length <= new_nickname__constrain_max_size);
		// The offset written is the tail size so far, 0 here, measured from the end of the fixed
		// part where the string bytes begin.
		writer.Write((ulong)size_tailing_data);
		byte[] new_nickname_bytes = Util.MBCS.GetBytes(new_nickname);
		tailing_data_writer.Write(new_nickname_bytes);
		tailing_data_writer.Write((byte)0);
		size_tailing_data += new_nickname_bytes.Length + 1;

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
