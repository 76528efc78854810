/*
 * Decodes a type-1578 message: six little-endian UInt32 counters followed by an offset-addressed
 * array of 20-byte quest records. Read takes the count and offset from the header. A queued action
 * then seeks to the array and fills it once the header's end position is known.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_CheckQuestRes
    {
        public static UInt16 Type = 1578;
        public UInt32 result;
        public UInt32 daily_win;
        public UInt32 daily_cwin;
        public UInt32 daily_buy_card;
        public UInt32 daily_open_free_box;
        public UInt32 daily_upgrade_card;
        public const UInt32 list__constrain_max_size = 4U;
        public Struct_list[] list;

        public static string GetPacketName() { return ("MC_CHECK_QUEST_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public class Struct_list
        {
            public UInt64 acct_id;
            public UInt32 quest_index;
            public UInt32 quest_progress;
            public UInt32 quest_resolve;
        };

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            long begin_offset = 0;
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            daily_win = reader.ReadUInt32();
            daily_cwin = reader.ReadUInt32();
            daily_buy_card = reader.ReadUInt32();
            daily_open_free_box = reader.ReadUInt32();
            daily_upgrade_card = reader.ReadUInt32();
            var list__length = reader.ReadUInt16();
            // The header ends after 24 bytes of UInt32s, the UInt16 count and this UInt64, so
            // records start at byte 34 plus this offset. A value above long.MaxValue turns
            // negative in the cast, and setting Position then throws.
            var list_offset = (long)reader.ReadUInt64();
            // A count of zero gives an empty array; the queued action still seeks but reads
            // nothing.
            list = new Struct_list[list__length];
            run_laters.Add(() =>
            {
                stream.Position = begin_offset + list_offset;
                var _run_laters = new List<Util.runLater>();
                for (int list_i = 0; list_i < list.Length; list_i++)
                {
                    list[list_i] = new Struct_list();
                    var list_copy_i = list_i;
                    list[list_copy_i].acct_id = reader.ReadUInt64();
                    list[list_copy_i].quest_index = reader.ReadUInt32();
                    list[list_copy_i].quest_progress = reader.ReadUInt32();
                    list[list_copy_i].quest_resolve = reader.ReadUInt32();
                };
                foreach (var rl in _run_laters) { rl(); };
            });
            // Must be assigned before the queued actions run, because they add it to the offset.
            begin_offset = stream.Position;
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
