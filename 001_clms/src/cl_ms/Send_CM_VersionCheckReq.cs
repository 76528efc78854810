/*
 * Serializes a version-check request as a fixed 24-byte body: version, build version and client
 * key, 8 bytes each in that order.
 */
namespace cl_ms
{
using System;
using System.IO;

	/// <summary>
	/// Type 1000 is what both _Type and GetPacketId return.
	/// </summary>
	public class Send_CM_VersionCheckReq : ISend { public static ushort Type = 1000;
	public ulong version;
	public ulong build_version;
	public ulong client_key;

public static string GetPacketName() { return "CM_VERSION_CHECK_REQ"; }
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

			writer.Write(version);
			writer.Write(build_version);
			// client_key is written last, at bytes 16-23; no tail follows.
			writer.Write(client_key);

	if(size_tailing_data > 0)
	{ // write tailing data.
		writer.Write(ms_tailing_data.ToArray());
	}
	return ms.ToArray();
}
}
}
