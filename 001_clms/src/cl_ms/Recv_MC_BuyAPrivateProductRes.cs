/*
 * Decodes a type-1577 message from a byte array into public fields: five little-endian UInt32
 * values, then a variable-length array of item records. The array is not inline. The header
 * carries its element count and a byte offset, and a deferred action reads the records only after
 * the whole fixed header has been consumed. The offset is measured from the end of that header,
 * not from the start of the buffer.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_BuyAPrivateProductRes
    {
        public static UInt16 Type = 1577;
        public UInt32 result;
        public UInt32 shop_index;
        public UInt32 force;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        /// <summary>
        /// Read allocates whatever count the header carries and does not consult this constant.
        /// </summary>
        public const UInt32 accquired_item_list__constrain_max_size = 1U;
        public Struct_accquired_item_list[] accquired_item_list;

        public static string GetPacketName() { return ("MC_BUY_APRIVATE_PRODUCT_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public class Struct_accquired_item_list
        {
            public UInt64 item_id;
            public UInt64 bound_to_char_id;
            public UInt32 item_index;
            public UInt32 amount;
            public UInt32 item_level;
            public UInt32 item_exp;
            public DateTime item_expire;
        };

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            // Stays zero until the fixed header is read. The deferred action captures the variable
            // itself, so it sees the value assigned later in Read.
            long begin_offset = 0;
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            shop_index = reader.ReadUInt32();
            force = reader.ReadUInt32();
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            var accquired_item_list__length = reader.ReadUInt16();
            // The header is 20 bytes of UInt32s plus this 2-byte count and 8-byte offset, so
            // begin_offset becomes 30 and an offset of 0 puts the first record at byte 30.
            var accquired_item_list_offset = (long)reader.ReadUInt64();
            accquired_item_list = new Struct_accquired_item_list[accquired_item_list__length];
            run_laters.Add(() =>
            {
                stream.Position = begin_offset + accquired_item_list_offset;
                var _run_laters = new List<Util.runLater>();
                for (int accquired_item_list_i = 0; accquired_item_list_i < accquired_item_list.Length; accquired_item_list_i++)
                {
                    accquired_item_list[accquired_item_list_i] = new Struct_accquired_item_list();
                    var accquired_item_list_copy_i = accquired_item_list_i;
                    // Each record takes 40 bytes: two UInt64, four UInt32 and one Int64 file time.
                    accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
                    // Preset so that a short buffer or an out-of-range file time, both swallowed
                    // by the catch below, leaves the file-time epoch rather than the DateTime
                    // default.
                    accquired_item_list[accquired_item_list_copy_i].item_expire = DateTime.FromFileTime(0);
                    try
                    {
                        accquired_item_list[accquired_item_list_copy_i].item_expire = DateTime.FromFileTime(reader.ReadInt64());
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
