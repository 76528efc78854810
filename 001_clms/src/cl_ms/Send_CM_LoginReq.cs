/*
 * Serializes a login request: version, build version, account type and two string offsets make a
 * 36-byte fixed part (8+8+4+8+8), and the account name and password follow as zero-terminated
 * euc-kr bytes.
 */
namespace cl_ms
{
using System;
using System.IO;
using System.Diagnostics;

	public class Send_CM_LoginReq : ISend { public static ushort Type = 1002;
	public ulong version;
	public ulong build_version;
	public uint acct_type;
	public const uint acct_name__constrain_max_size = 100;
	public string acct_name;
	public const uint acct_passwd__constrain_max_size = 250;
	public string acct_passwd;

public static string GetPacketName() { return "CM_LOGIN_REQ"; }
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

			writer.Write(version);
			writer.Write(build_version);
			writer.Write(acct_type);
		// Null is replaced by empty on the field itself, sending only the terminator byte.
		if (acct_name == null) acct_name = "";// string is type 'null'
		Trace.Assert(acct_name.Length <= acct_name__constrain_max_size);
		// Each offset is the tail length written so far, counted from byte 36: an empty name gives
		// offsets 0 and 1.
		writer.Write((ulong)size_tailing_data);
		byte[] acct_name_bytes = Util.MBCS.GetBytes(acct_name);
		tailing_data_writer.Write(acct_name_bytes);
		tailing_data_writer.Write((byte)0);
		size_tailing_data += acct_name_bytes.Length + 1;
		if (acct_passwd == null) acct_passwd = "";// string is type 'null'
		// This checks characters, not encoded bytes.
		Trace.Assert(acct_passwd.Length <= acct_passwd__constrain_max_size);
		writer.Write((ulong)size_tailing_data);
		byte[] acct_passwd_bytes = Util.MBCS.GetBytes(acct_passwd);
		tailing_data_writer.Write(acct_passwd_bytes);
		tailing_data_writer.Write((byte)0);
		size_tailing_data += acct_passwd_bytes.Length + 1;

	// The tail always holds at least the two terminators, so this branch always runs here.
	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
