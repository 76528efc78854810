/*
 * Decodes the nickname-change reply, whose body is a single 4-byte little-endian unsigned result
 * code read by BinaryReader from the start of data; a buffer under 4 bytes makes ReadUInt32 throw
 * EndOfStreamException.
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_ChangeNicknameRes
	{
		public static string GetPacketName() { return "MC_CHANGE_NICKNAME_RES"; }
		public static ushort Type = 1504;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			result = reader.ReadUInt32();
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
