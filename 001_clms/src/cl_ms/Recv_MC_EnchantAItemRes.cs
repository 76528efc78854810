/*
 * Decodes the enchant reply as a fixed 28-byte little-endian record: result, gold cost and ruby
 * cost (4 bytes each), then the 8-byte item id and its new level and experience (4 bytes each).
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_EnchantAItemRes
	{
		public static string GetPacketName() { return "MC_ENCHANT_AITEM_RES"; }
		public static ushort Type = 1513;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public uint	cost_gold;
		public uint	cost_ruby;
		public ulong	enchanted_item_id;
		public uint	enchanted_item_level;
		public uint	enchanted_item_exp;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                result = reader.ReadUInt32();
				cost_gold = reader.ReadUInt32();
				cost_ruby = reader.ReadUInt32();
				// The 8-byte id starts at byte 12, after three 4-byte fields, so it is not
				// 8-aligned. BinaryReader reads the fields one after another with no padding
				// between them.
				enchanted_item_id = reader.ReadUInt64();
				enchanted_item_level = reader.ReadUInt32();
				enchanted_item_exp = reader.ReadUInt32();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
