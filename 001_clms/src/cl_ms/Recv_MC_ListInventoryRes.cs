/*
 * Decodes one page of the inventory listing: a 22-byte header (result, the 8-byte start item id, a
 * 16-bit entry count and an 8-byte offset), followed by the entries at that offset. The entry
 * reads are queued in off_rs and run after begin_offset is set to the end of the header, so the
 * offset counts from byte 22. Each entry is 64 bytes: two 8-byte ids, four 4-byte values, an
 * 8-byte file time, a 4-byte value and five 4-byte socket values.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace cl_ms
{
	public class Recv_MC_ListInventoryRes
	{
		public static string GetPacketName() { return "MC_LIST_INVENTORY_RES"; }
		public static ushort Type = 1508;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	start_item_id;
		public const uint	list__constrain_max_size	/* 최대길이 */=32;
		public Struct_list[]	list;
		public void Read( byte[] data, int size )
		{
			MemoryStream stream = new MemoryStream( data );
			BinaryReader reader = new BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			long begin_offset=0;
			begin_offset = 0;

            long list_offset = 0;
            result = reader.ReadUInt32();
            start_item_id = reader.ReadUInt64();
            int list_len = reader.ReadUInt16();
            list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list_len];
            off_rs.Add(()=> {
            	stream.Position = begin_offset + list_offset;
            	List<Util.runLater> list_reads= new List<Util.runLater>();
            	for(int i=0;i<list.Length;i++){
					list[i] = new Struct_list();
					int list_i = i;
					list[list_i].item_id = reader.ReadUInt64();
					list[list_i].bound_to_char_id = reader.ReadUInt64();
					list[list_i].item_index = reader.ReadUInt32();
					list[list_i].amount = reader.ReadUInt32();
					list[list_i].item_level = reader.ReadUInt32();
					list[list_i].item_exp = reader.ReadUInt32();
					// A file time that FromFileTime rejects keeps the FromFileTime(0) default.
					// Since its 8 bytes were already read, the next field stays aligned.
					list[list_i].item_expire = DateTime.FromFileTime(0);
					try { list[list_i].item_expire = DateTime.FromFileTime(reader.ReadInt64());
					} catch (Exception) { }
					list[list_i].item_evolve_fail = reader.ReadUInt32();
					// Each entry has exactly five socket values; this replaces the array the field
					// initializer created.
					list[list_i].socketed_item_index = new uint[5];
					for(int socketed_item_i=0;socketed_item_i<5;socketed_item_i++){
						list[list_i].socketed_item_index[socketed_item_i] = reader.ReadUInt32();
					}
				}
				foreach (var read in list_reads)
				read();
            });
            // With a stored offset of 0 and two entries, the entries fill bytes 22 to 85 and 86 to
            // 149.
            begin_offset = stream.Position;
            foreach (var off_r in off_rs)
				off_r();
		}
		public class Struct_list
		{
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
			public DateTime item_expire;/*FILETIME*/
			public uint item_evolve_fail;
			public uint[]socketed_item_index = new uint[5];
		};
	};
};
