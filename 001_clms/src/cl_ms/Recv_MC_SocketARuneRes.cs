/*
 * Decodes the rune-socketing reply as a fixed 24-byte little-endian record: result (4), rune item
 * id (8), target item id (8) and socket slot (4).
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_SocketARuneRes
	{
		public static string GetPacketName() { return "MC_SOCKET_ARUNE_RES"; }
		public static ushort Type = 1510;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	rune_item_id;
		public ulong	target_item_id;
		public uint	socket_slot;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                result = reader.ReadUInt32();
				// The rune id comes before the target id; both are 8 bytes, so swapping these
				// reads would raise no error and would just exchange the values.
				rune_item_id = reader.ReadUInt64();
				target_item_id = reader.ReadUInt64();
				socket_slot = reader.ReadUInt32();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
