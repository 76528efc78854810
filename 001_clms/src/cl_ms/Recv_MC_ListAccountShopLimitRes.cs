/*
 * Decodes a type-1582 message: a UInt32 result and a UInt64 start index, then an offset-addressed
 * array of product purchase records. The header supplies the count and the offset. A queued action
 * reads the 16-byte records after the header's end has been recorded in begin_offset.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ListAccountShopLimitRes
    {
        public static UInt16 Type = 1582;
        public UInt32 result;
        public UInt64 start_product_index;
        /// <summary>
        /// Read allocates whatever count arrives, up to 65535 from the UInt16, and does not consult
        /// this constant.
        /// </summary>
        public const UInt32 list__constrain_max_size = 32U;
        public Struct_list[] list;

        public static string GetPacketName() { return ("MC_LIST_ACCOUNT_SHOP_LIMIT_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public class Struct_list
        {
            public UInt32 product_index;
            public UInt32 purchased_count;
            public DateTime time_to_expire;
        };

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            long begin_offset = 0;
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            start_product_index = reader.ReadUInt64();
            var list__length = reader.ReadUInt16();
            // The header is 4 + 8 + 2 + 8 = 22 bytes, so with an offset of 10 the records begin at
            // byte 32.
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list__length];
            run_laters.Add(() =>
            {
                stream.Position = begin_offset + list_offset;
                var _run_laters = new List<Util.runLater>();
                for (int list_i = 0; list_i < list.Length; list_i++)
                {
                    list[list_i] = new Struct_list();
                    var list_copy_i = list_i;
                    list[list_copy_i].product_index = reader.ReadUInt32();
                    list[list_copy_i].purchased_count = reader.ReadUInt32();
                    // Fallback for an Int64 that cannot be read or lies outside the range
                    // FromFileTime accepts. A rejected value has still consumed its 8 bytes, so
                    // the next record stays aligned.
                    list[list_copy_i].time_to_expire = DateTime.FromFileTime(0);
                    try
                    {
                        list[list_copy_i].time_to_expire = DateTime.FromFileTime(reader.ReadInt64());
                    }
                    catch (Exception) { }
                };
                foreach (var rl in _run_laters) { rl(); };
            });
            begin_offset = stream.Position;
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
