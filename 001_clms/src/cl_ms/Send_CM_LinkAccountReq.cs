/*
 * Serializes an account-link request: a 4-byte account type and two 8-byte string offsets form a
 * 20-byte fixed part, followed by the name and password as zero-terminated euc-kr bytes.
 */
namespace cl_ms
{
using System;
using System.IO;
using System.Diagnostics;

	public class Send_CM_LinkAccountReq : ISend { public static ushort Type = 1003;
	public uint acct_type;
	public const uint acct_name__constrain_max_size = 100;
	public string acct_name;
	public const uint acct_passwd__constrain_max_size = 250;
	public string acct_passwd;

public static string GetPacketName() { return "CM_LINK_ACCOUNT_REQ"; }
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

			writer.Write(acct_type);
		// A null string is replaced by empty on the instance itself, so it is sent as a lone zero
		// byte.
		if (acct_name == null) acct_name = "";// string is type 'null'
		Trace.Assert(acct_name.Length <= acct_name__constrain_max_size);
		// Offsets count from the end of the fixed part: name "abc" gets offset 0 and, taking 4
		// bytes with its terminator, makes the password offset 4.
		writer.Write((ulong)size_tailing_data);
		byte[] acct_name_bytes = Util.MBCS.GetBytes(acct_name);
		tailing_data_writer.Write(acct_name_bytes);
		tailing_data_writer.Write((byte)0);
		size_tailing_data += acct_name_bytes.Length + 1;
		if (acct_passwd == null) acct_passwd = "";// string is type 'null'
		// The limit is on character count before encoding.
		Trace.Assert(acct_passwd.Length <= acct_passwd__constrain_max_size);
		writer.Write((ulong)size_tailing_data);
		byte[] acct_passwd_bytes = Util.MBCS.GetBytes(acct_passwd);
		tailing_data_writer.Write(acct_passwd_bytes);
		tailing_data_writer.Write((byte)0);
		size_tailing_data += acct_passwd_bytes.Length + 1;

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
