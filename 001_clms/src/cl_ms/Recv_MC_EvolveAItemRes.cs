/*
 * Decodes the evolve reply: a 78-byte fixed header, followed by a list of acquired items stored at
 * an offset. Read consumes the header in order, keeps the list's count and offset, and queues one
 * deferred read in off_rs. When the header ends, begin_offset takes the stream position, and the
 * queued read seeks to begin_offset plus the stored offset. That offset therefore counts from the
 * end of the header, not from the start of data. Each list entry is 32 bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace cl_ms
{
	public class Recv_MC_EvolveAItemRes
	{
		public static string GetPacketName() { return "MC_EVOLVE_AITEM_RES"; }
		public static ushort Type = 1514;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	dst_item_id;
		/// <summary>
		/// Both material arrays always carry four entries on the wire; Read replaces them with
		/// fresh four-element arrays before filling them.
		/// </summary>
		public ulong[]	src_mat_item_id	/* 고정길이 */= new ulong[4];
		public uint[]	src_mat_item_count	/* 고정길이 */= new uint[4];
		public uint	cost_gold;
		public uint	cost_ruby;
		public const uint accquired_item_list__constrain_max_size = 1;
		public Struct_accquired_item_list[]	accquired_item_list;
		public void Read( byte[] data, int size )
		{
			MemoryStream stream = new MemoryStream( data );
			BinaryReader reader = new BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			long begin_offset=0;
			begin_offset = 0;

            long accquired_item_list_offset = 0;
            result = reader.ReadUInt32();
            dst_item_id = reader.ReadUInt64();
			src_mat_item_id = new ulong[4];
			for(int src_mat_item_i=0;src_mat_item_i<4;src_mat_item_i++){
				src_mat_item_id[src_mat_item_i] = reader.ReadUInt64();
			};
			src_mat_item_count = new uint[4];
			for(int src_mat_item_i=0;src_mat_item_i<4;src_mat_item_i++){
				src_mat_item_count[src_mat_item_i] = reader.ReadUInt32();
			};
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            // The count is 16-bit, so the list holds 0 to 65535 entries; a count of zero gives an
            // empty array, and the deferred read only seeks.
            int accquired_item_list_len = reader.ReadUInt16();
            accquired_item_list_offset = (long)reader.ReadUInt64();
            accquired_item_list = new Struct_accquired_item_list[accquired_item_list_len];
            // The lambda captures begin_offset as a variable, so when it runs it sees the value
            // assigned below, not the 0 it holds now.
            off_rs.Add(()=> {
            	stream.Position = begin_offset + accquired_item_list_offset;
            	List<Util.runLater> accquired_item_list_reads= new List<Util.runLater>();
            	for(int i=0;i<accquired_item_list.Length;i++){
					accquired_item_list[i] = new Struct_accquired_item_list();
					int accquired_item_list_i = i;
					accquired_item_list[accquired_item_list_i].item_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_i].bound_to_char_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_i].item_index = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_i].amount = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_i].item_level = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_i].item_exp = reader.ReadUInt32();
				}
				foreach (var read in accquired_item_list_reads)
				read();
            });
            // Header size is 4 + 8 + 32 + 16 + 4 + 4 + 2 + 8 = 78. With a stored offset of 0, the
            // first entry is read from bytes 78 to 109.
            begin_offset = stream.Position;
            foreach (var off_r in off_rs)
				off_r();
		}
		public class Struct_accquired_item_list
		{
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
		};
	};
};
