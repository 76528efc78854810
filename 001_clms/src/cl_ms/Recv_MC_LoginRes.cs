/*
 * Decodes the login reply the same way. Fields are read in order, while the nickname and the
 * free-product times, which lie after the fixed part, are queued as closures and read once the
 * fixed part is done. The fixed part is 74 bytes (result, account id, nickname offset, eleven
 * 32-bit fields, a 16-bit time count and its offset), so both offsets count from byte 74. Every
 * closure sets the position itself, so the order the closures run in does not change what they
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace cl_ms
{
	/// <summary>
	/// Login reply: the account, its character count, the inventory cap and the times at which
	/// each free product is full again. The nickname and the free-product times follow the fixed
	/// part, at offsets counted from its end.
	/// </summary>
	public class Recv_MC_LoginRes
	{
		public static string GetPacketName() { return "MC_LOGIN_RES"; }
		public static ushort Type = 1502;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	acct_id;
		public const uint	nickname__constrain_max_size	/* 최대길이 */=100;
		public string	nickname;
		public uint	nickname_change_ticket;
		public uint	level;
		public uint	exp;
		public uint	gold;
		public uint	ruby;
		public uint	honor;
		public uint	max_box_count;
		public uint	win_point;
		public int	tier_point;
		public uint	char_count;
		public uint	max_inventory_count;
		public const uint	time_to_free_product__constrain_max_size	/* 최대길이 */=3;
		public DateTime[]	time_to_free_product;/*FILETIME*/
		public void Read( byte[] data, int size )
		{
			MemoryStream stream = new MemoryStream( data );
			BinaryReader reader = new BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			acct_id = reader.ReadUInt64();
			long nickname_offset = (long)reader.ReadUInt64();
			off_rs.Add(()=> {
				stream.Position = begin_offset + nickname_offset;
				nickname = Util.ReadCString(reader);
			});
			nickname_change_ticket = reader.ReadUInt32();
			level = reader.ReadUInt32();
			exp = reader.ReadUInt32();
			gold = reader.ReadUInt32();
			ruby = reader.ReadUInt32();
			honor = reader.ReadUInt32();
			max_box_count = reader.ReadUInt32();
			win_point = reader.ReadUInt32();
			tier_point = reader.ReadInt32();
			char_count = reader.ReadUInt32();
			max_inventory_count = reader.ReadUInt32();
			int time_to_free_product_len = reader.ReadUInt16();
			long time_to_free_product_offset = (long)reader.ReadUInt64();
			time_to_free_product = new DateTime[time_to_free_product_len];
			off_rs.Add(()=> {
				stream.Position = begin_offset + time_to_free_product_offset;
				for(int i=0;i<time_to_free_product.Length;i++){
					time_to_free_product[i] = DateTime.FromFileTime(0);
					// FromFileTime turns the 64-bit file time into local time. If the read runs
					// past the data, or the value is out of range and throws, the entry keeps the
					// FromFileTime(0) default set just before.
					try { time_to_free_product[i] = DateTime.FromFileTime(reader.ReadInt64());
					} catch (Exception) { }
				}
			});
			begin_offset = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
