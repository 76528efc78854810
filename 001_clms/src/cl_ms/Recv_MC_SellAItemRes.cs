/*
 * Decodes the item-sale reply as a fixed 20-byte little-endian record: result (4), item id (8),
 * amount (4) and gold gained (4).
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_SellAItemRes
	{
		public static string GetPacketName() { return "MC_SELL_AITEM_RES"; }
		public static ushort Type = 1512;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	item_id;
		public uint	amount;
		public int	accquired_gold;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                result = reader.ReadUInt32();
				item_id = reader.ReadUInt64();
				amount = reader.ReadUInt32();
				// Unlike the other fields, this one is read as a signed Int32, so bytes FF FF FF
				// FF give -1 rather than 4294967295.
				accquired_gold = reader.ReadInt32();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
