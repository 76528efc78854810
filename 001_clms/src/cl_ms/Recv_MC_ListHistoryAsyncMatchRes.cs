/*
 * Decodes a type-1573 message: a result and a UInt64 start id, then an offset-addressed array of
 * match history records, each with two strings that are themselves stored by offset. Reading
 * happens in three passes: first the fixed header, then a queued action that walks the records in
 * sequence, and finally, inside that action, a second queue that seeks to each string. Every
 * offset, for the array and for the strings, is added to the same begin_offset, the position right
 * after the 22-byte header. The wire order is the order of reads in Read, which differs from the
 * order in which the fields are declared.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ListHistoryAsyncMatchRes
    {
        public static UInt16 Type = 1573;
        public UInt32 result;
        public UInt64 start_match_id;
        /// <summary>
        /// Read allocates the array from the UInt16 count alone and does not check it against this
        /// limit.
        /// </summary>
        public const UInt32 list__constrain_max_size = 30U;
        public Struct_list[] list;

        public static string GetPacketName() { return ("MC_LIST_HISTORY_ASYNC_MATCH_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public class Struct_list
        {
            public UInt64 match_id;
            public DateTime issued_time;
            public UInt32 arena_result;
            public UInt32 count_revenge;
            public UInt32 self_ladder_pt;
            public UInt32 self_acct_level;
            public UInt32 self_char_index;
            public UInt32 self_char_level;
            public UInt32[] self_item_index = new UInt32[5];
            public UInt32[] self_item_level = new UInt32[5];
            public UInt32[] self_item_skill_index = new UInt32[10];
            public UInt32[] self_item_skill_level = new UInt32[10];
            public UInt32 arena_tier;
            public UInt32 srch_rank;
            public UInt64 srch_acct_id;
            public const UInt32 srch_acct_name__constrain_max_size = 100U;
            public string srch_acct_name;
            public const UInt32 srch_nickname__constrain_max_size = 100U;
            public string srch_nickname;
            public UInt32[] srch_account_custom = new UInt32[10];
            public UInt32 srch_ladder_pt;
            public UInt32 srch_acct_level;
            public UInt32 srch_char_index;
            public UInt32 srch_char_level;
            public UInt32[] srch_item_index = new UInt32[5];
            public UInt32[] srch_item_level = new UInt32[5];
            public UInt32[] srch_item_skill_index = new UInt32[10];
            public UInt32[] srch_item_skill_level = new UInt32[10];
            public UInt32 srch_char_match_win;
            public UInt32 srch_char_match_lose;
            public UInt32 srch_char_tourney_win;
            public UInt32 srch_char_tourney_lose;
        };

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            // Every queued action captures this as a variable, so all of them use the value
            // assigned after the header.
            long begin_offset = 0;
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            start_match_id = reader.ReadUInt64();
            var list__length = reader.ReadUInt16();
            // With 4 + 8 bytes of fields, the 2-byte count and this 8-byte offset, the header is
            // 22 bytes; an offset of 0 puts the first record at byte 22.
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list__length];
            run_laters.Add(() =>
            {
                stream.Position = begin_offset + list_offset;
                // Holds the string reads for all records. They run only after the last record's
                // fixed part is read, so seeking to a string never breaks the sequential walk over
                // records.
                var _run_laters = new List<Util.runLater>();
                for (int list_i = 0; list_i < list.Length; list_i++)
                {
                    list[list_i] = new Struct_list();
                    // A per-iteration copy is required here. The string actions run after the loop
                    // ends, and if they captured list_i itself they would all see list.Length and
                    // index past the array.
                    var list_copy_i = list_i;
                    list[list_copy_i].match_id = reader.ReadUInt64();
                    // Preset for a file time that is rejected or cannot be read. Once ReadInt64
                    // succeeds, its 8 bytes are consumed either way, so later fields stay aligned.
                    list[list_copy_i].issued_time = DateTime.FromFileTime(0);
                    try
                    {
                        list[list_copy_i].issued_time = DateTime.FromFileTime(reader.ReadInt64());
                    }
                    catch (Exception) { }
                    list[list_copy_i].arena_result = reader.ReadUInt32();
                    list[list_copy_i].count_revenge = reader.ReadUInt32();
                    list[list_copy_i].self_ladder_pt = reader.ReadUInt32();
                    list[list_copy_i].self_acct_level = reader.ReadUInt32();
                    list[list_copy_i].self_char_index = reader.ReadUInt32();
                    list[list_copy_i].self_char_level = reader.ReadUInt32();
                    // Self stats and equipment take 144 bytes after the timestamp: the 6 UInt32
                    // scalars above, then 5 + 5 + 10 + 10 UInt32 array elements.
                    list[list_copy_i].self_item_index = new UInt32[5];
                    for (int list_self_item_index_i = 0; list_self_item_index_i < 5; list_self_item_index_i++)
                    {
                        list[list_copy_i].self_item_index[list_self_item_index_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].self_item_level = new UInt32[5];
                    for (int list_self_item_level_i = 0; list_self_item_level_i < 5; list_self_item_level_i++)
                    {
                        list[list_copy_i].self_item_level[list_self_item_level_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].self_item_skill_index = new UInt32[10];
                    for (int list_self_item_skill_index_i = 0; list_self_item_skill_index_i < 10; list_self_item_skill_index_i++)
                    {
                        list[list_copy_i].self_item_skill_index[list_self_item_skill_index_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].self_item_skill_level = new UInt32[10];
                    for (int list_self_item_skill_level_i = 0; list_self_item_skill_level_i < 10; list_self_item_skill_level_i++)
                    {
                        list[list_copy_i].self_item_skill_level[list_self_item_skill_level_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].arena_tier = reader.ReadUInt32();
                    list[list_copy_i].srch_rank = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_id = reader.ReadUInt64();
                    // The record itself holds only these 8 bytes of position. The text is read
                    // later from begin_offset plus this value.
                    var list_srch_acct_name_offset = (long)reader.ReadUInt64();
                    _run_laters.Add(() =>
                    {
                        stream.Position = begin_offset + list_srch_acct_name_offset;
                        // Runs after all records have been walked; until then srch_acct_name is
                        // null.
                        list[list_copy_i].srch_acct_name = Util.ReadCString(reader);
                    });
                    // Read right after the name offset. The nickname action is queued after the
                    // name action, so for each record the name is read first.
                    var list_srch_nickname_offset = (long)reader.ReadUInt64();
                    _run_laters.Add(() =>
                    {
                        stream.Position = begin_offset + list_srch_nickname_offset;
                        list[list_copy_i].srch_nickname = Util.ReadCString(reader);
                    });
                    list[list_copy_i].srch_account_custom = new UInt32[10];
                    for (int list_srch_account_custom_i = 0; list_srch_account_custom_i < 10; list_srch_account_custom_i++)
                    {
                        list[list_copy_i].srch_account_custom[list_srch_account_custom_i] = reader.ReadUInt32();
                    }
                    // From here the wire order departs from the declarations: the four win and
                    // lose counters come before the srch item arrays, although they are declared
                    // after them.
                    list[list_copy_i].srch_ladder_pt = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_index = reader.ReadUInt32();
                    list[list_copy_i].srch_char_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_match_win = reader.ReadUInt32();
                    list[list_copy_i].srch_char_match_lose = reader.ReadUInt32();
                    list[list_copy_i].srch_char_tourney_win = reader.ReadUInt32();
                    list[list_copy_i].srch_char_tourney_lose = reader.ReadUInt32();
                    list[list_copy_i].srch_item_index = new UInt32[5];
                    for (int list_srch_item_index_i = 0; list_srch_item_index_i < 5; list_srch_item_index_i++)
                    {
                        list[list_copy_i].srch_item_index[list_srch_item_index_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_level = new UInt32[5];
                    for (int list_srch_item_level_i = 0; list_srch_item_level_i < 5; list_srch_item_level_i++)
                    {
                        list[list_copy_i].srch_item_level[list_srch_item_level_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_skill_index = new UInt32[10];
                    for (int list_srch_item_skill_index_i = 0; list_srch_item_skill_index_i < 10; list_srch_item_skill_index_i++)
                    {
                        list[list_copy_i].srch_item_skill_index[list_srch_item_skill_index_i] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_skill_level = new UInt32[10];
                    for (int list_srch_item_skill_level_i = 0; list_srch_item_skill_level_i < 10; list_srch_item_skill_level_i++)
                    {
                        list[list_copy_i].srch_item_skill_level[list_srch_item_skill_level_i] = reader.ReadUInt32();
                    }
                };
                // A record's fixed part totals 384 bytes (8 + 8 + 144 + 8 + 8 + 16 + 40 + 32 +
                // 120), so with 3 records the strings are sought only after 1152 bytes of records
                // have been read.
                foreach (var rl in _run_laters) { rl(); };
            });
            // Marks the end of the fixed header. The array offset and every string offset are
            // relative to this point, not to the start of the buffer.
            begin_offset = stream.Position;
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
