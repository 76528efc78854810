/*
 * Decodes one page of the shop's product list using two levels of deferred reads. The 22-byte
 * header holds the result, start product index, shop index, a 16-bit entry count and an 8-byte
 * offset to the entries. A closure in off_rs seeks to that offset and reads each entry's 52-byte
 * fixed part in sequence. The four strings in each entry are stored as offsets, and their reads
 * are queued in list_reads. Those reads run only after every fixed part has been read, each
 * seeking away to read one string.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace cl_ms
{
	public class Recv_MC_Sys_ListProductRes
	{
		public static string GetPacketName() { return "MC_SYS_LIST_PRODUCT_RES"; }
		public static ushort Type = 1515;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public uint	start_product_index;
		public uint	shop_index;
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
            start_product_index = reader.ReadUInt32();
            shop_index = reader.ReadUInt32();
            int list_len = reader.ReadUInt16();
            list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list_len];
            off_rs.Add(()=> {
            	stream.Position = begin_offset + list_offset;
            	List<Util.runLater> list_reads= new List<Util.runLater>();
            	for(int i=0;i<list.Length;i++){
					list[i] = new Struct_list();
					int list_i = i;
					list[list_i].product_index = reader.ReadUInt32();
					// The closures capture the per-iteration copy list_i rather than i, because
					// the for loop shares one i across iterations; every closure would otherwise
					// see its final value.
					long list_product_code_offset = (long)reader.ReadUInt64();
					list_reads.Add(() => {
						// String offsets are added to the same begin_offset as the list offset, so
						// they count from the end of the header, not from the entry.
						stream.Position = begin_offset + list_product_code_offset;
						list[list_i].product_code = Util.ReadCString(reader);
					});
					long list_product_name_offset = (long)reader.ReadUInt64();
					list_reads.Add(() => {
						stream.Position = begin_offset + list_product_name_offset;
						list[list_i].product_name = Util.ReadCString(reader);
					});
					long list_product_desc_offset = (long)reader.ReadUInt64();
					list_reads.Add(() => {
						stream.Position = begin_offset + list_product_desc_offset;
						list[list_i].product_desc = Util.ReadCString(reader);
					});
					list[list_i].cost_cash = reader.ReadUInt32();
					list[list_i].cost_gold = reader.ReadUInt32();
					list[list_i].cost_ruby = reader.ReadUInt32();
					list[list_i].cost_honor = reader.ReadUInt32();
					long list_itembox_code_offset = (long)reader.ReadUInt64();
					list_reads.Add(() => {
						stream.Position = begin_offset + list_itembox_code_offset;
						list[list_i].itembox_code = Util.ReadCString(reader);
					});
				}
				// Running these here rather than inline keeps the stream on the fixed parts during
				// the loop. For two entries at offset 0, the fixed parts fill bytes 22 to 125
				// before any string seek happens.
				foreach (var read in list_reads)
				read();
            });
            begin_offset = stream.Position;
            foreach (var off_r in off_rs)
				off_r();
		}
		public class Struct_list
		{
			public uint product_index;
			public const uint product_code__constrain_max_size = 50;
			public string product_code;
			public const uint product_name__constrain_max_size = 50;
			public string product_name;
			public const uint product_desc__constrain_max_size = 100;
			public string product_desc;
			public uint cost_cash;
			public uint cost_gold;
			public uint cost_ruby;
			public uint cost_honor;
			public const uint itembox_code__constrain_max_size = 50;
			public string itembox_code;
		};
	};
};
