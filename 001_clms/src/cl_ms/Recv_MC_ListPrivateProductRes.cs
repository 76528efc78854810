/*
 * Decodes a type-1576 message laid out entirely inline: a UInt32 result, an Int64 file time, then
 * five blocks of ten little-endian UInt32 values each. The five arrays are parallel but filled
 * block by block rather than interleaved, so element i of each array comes from position i of its
 * own block. The message occupies 4 + 8 + 5 × 40 = 212 bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ListPrivateProductRes
    {
        public static UInt16 Type = 1576;
        public UInt32 result;
        public DateTime time_to_expire;
        public UInt32[] shop_item_index = new UInt32[10];
        public UInt32[] shop_item_purchase_count = new UInt32[10];
        public UInt32[] shop_item_max_count = new UInt32[10];
        public UInt32[] shop_base_cost_gold = new UInt32[10];
        public UInt32[] shop_base_cost_ruby = new UInt32[10];

        public static string GetPacketName() { return ("MC_LIST_PRIVATE_PRODUCT_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            // Preset so that a file time FromFileTime rejects, or a buffer too short to hold it,
            // leaves this value instead of aborting Read.
            time_to_expire = DateTime.FromFileTime(0);
            try
            {
                time_to_expire = DateTime.FromFileTime(reader.ReadInt64());
            }
            catch (Exception) { }
            // Each block gets a new array, replacing the one from the field initializer. The first
            // block starts at byte 12, the second at byte 52 and the fifth at byte 172.
            shop_item_index = new UInt32[10];
            for (int shop_item_index_i = 0; shop_item_index_i < 10; shop_item_index_i++)
            {
                shop_item_index[shop_item_index_i] = reader.ReadUInt32();
            }
            shop_item_purchase_count = new UInt32[10];
            for (int shop_item_purchase_count_i = 0; shop_item_purchase_count_i < 10; shop_item_purchase_count_i++)
            {
                shop_item_purchase_count[shop_item_purchase_count_i] = reader.ReadUInt32();
            }
            shop_item_max_count = new UInt32[10];
            for (int shop_item_max_count_i = 0; shop_item_max_count_i < 10; shop_item_max_count_i++)
            {
                shop_item_max_count[shop_item_max_count_i] = reader.ReadUInt32();
            }
            shop_base_cost_gold = new UInt32[10];
            for (int shop_base_cost_gold_i = 0; shop_base_cost_gold_i < 10; shop_base_cost_gold_i++)
            {
                shop_base_cost_gold[shop_base_cost_gold_i] = reader.ReadUInt32();
            }
            shop_base_cost_ruby = new UInt32[10];
            for (int shop_base_cost_ruby_i = 0; shop_base_cost_ruby_i < 10; shop_base_cost_ruby_i++)
            {
                shop_base_cost_ruby[shop_base_cost_ruby_i] = reader.ReadUInt32();
            }
            // Nothing is queued. A buffer shorter than 212 bytes throws EndOfStreamException from
            // one of the loops above, after the earlier arrays have already been replaced.
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
