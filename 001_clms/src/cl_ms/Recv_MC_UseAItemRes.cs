/*
 * Decodes the item-use reply as a fixed 20-byte little-endian record: a 4-byte result, the 8-byte
 * item id and the 8-byte id of the target character.
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_UseAItemRes
	{
		public static string GetPacketName() { return "MC_USE_AITEM_RES"; }
		public static ushort Type = 1509;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	item_id;
		public ulong	target_char_id;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                // Reads start at byte 0 of data, and a shorter buffer throws EndOfStreamException
                // from the first read that runs out.
                result = reader.ReadUInt32();
				item_id = reader.ReadUInt64();
				target_char_id = reader.ReadUInt64();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
