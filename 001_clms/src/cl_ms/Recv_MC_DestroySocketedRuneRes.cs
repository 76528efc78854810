/*
 * Decodes the rune-removal reply as a fixed 24-byte little-endian record read straight through:
 * result (4), target item id (8), socket slot (4), gold cost (4) and ruby cost (4).
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_DestroySocketedRuneRes
	{
		public static string GetPacketName() { return "MC_DESTROY_SOCKETED_RUNE_RES"; }
		public static ushort Type = 1511;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	target_item_id;
		public uint	socket_slot;
		public uint	cost_gold;
		public uint	cost_ruby;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                // The order of these reads is the wire order, so moving one shifts every later
                // field, and a short buffer throws EndOfStreamException.
                result = reader.ReadUInt32();
				target_item_id = reader.ReadUInt64();
				socket_slot = reader.ReadUInt32();
				cost_gold = reader.ReadUInt32();
				cost_ruby = reader.ReadUInt32();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
