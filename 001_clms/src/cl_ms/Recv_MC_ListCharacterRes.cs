/*
 * Decodes the character-list reply from a byte buffer in two passes. The fixed part is read in
 * order: a 32-bit result, a 16-bit count and a 64-bit offset, 14 bytes in all. Reading the entries
 * is queued as a closure that runs afterwards and seeks to the end of the fixed part plus the
 * offset. Each entry is 120 bytes, read little-endian, so with offset 0 and two entries they span
 * bytes 14 to 253.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace cl_ms
{
	/// <summary>
	/// The account's characters. The fixed part is result, a 16-bit entry count and an 8-byte
	/// offset to the entries, which are packed back to back.
	/// </summary>
	public class Recv_MC_ListCharacterRes
	{
		public static string GetPacketName() { return "MC_LIST_CHARACTER_RES"; }
		public static ushort Type = 1506;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public const uint	list__constrain_max_size	/* 최대길이 */=32;
		public Struct_list[]	list;
		public void Read( byte[] data, int size )
		{
			MemoryStream stream = new MemoryStream( data );
			BinaryReader reader = new BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			int list_len = reader.ReadUInt16();
			long list_offset = (long)reader.ReadUInt64();
			list = new Struct_list[list_len];
			off_rs.Add(()=> {
				stream.Position = begin_offset + list_offset;
				for(int i_forArray=0;i_forArray<list.Length;i_forArray++){
					list[i_forArray] = new Struct_list();
					int list_i = i_forArray;
					list[list_i].char_id = reader.ReadUInt64();
					list[list_i].char_index = reader.ReadUInt32();
					list[list_i].level = reader.ReadUInt32();
					list[list_i].exp = reader.ReadUInt32();
					list[list_i].max_skill_slot = reader.ReadUInt32();
					// Exactly ten slot ids are read for each entry, whatever the data holds, and
					// the array made when the entry was built is replaced.
					list[list_i].slot_item_id = new ulong[10];
					for(int slot_item_i=0;slot_item_i<10;slot_item_i++){
						list[list_i].slot_item_id[slot_item_i] = reader.ReadUInt64();
					}
					list[list_i].normal_win = reader.ReadUInt32();
					list[list_i].normal_lose = reader.ReadUInt32();
					list[list_i].tourney_win = reader.ReadUInt32();
					list[list_i].tourney_lose = reader.ReadUInt32();
				}
			});
			// The closure captures the variable begin_offset, not its value when it was queued, so
			// setting it here moves every queued seek to just past the fixed part.
			begin_offset = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
		public class Struct_list
		{
			public ulong char_id;
			public uint char_index;
			public uint level;
			public uint exp;
			public uint max_skill_slot;
			public ulong[]slot_item_id = new ulong[10];
			public uint normal_win;
			public uint normal_lose;
			public uint tourney_win;
			public uint tourney_lose;
		};
	};
};
