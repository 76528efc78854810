/*
 * Decodes a search-arena response into public fields with one little-endian BinaryReader. A
 * 26-byte header carries result, the two costs, search_count, the entry count and the entry
 * offset. A queued delegate then reads each 280-byte entry in turn. It queues the three string
 * offsets of each entry and seeks to them only after all fixed parts are read. All seeks are
 * relative to begin_offset, which points at the header end by the time any delegate runs.
 */
using System.Collections.Generic;
using System;
using System.IO;
namespace cl_ms
{
    public class Recv_MC_SearchArenaRes
    {
        public static string GetPacketName() { return "MC_SEARCH_ARENA_RES"; }
        /// <summary>
        /// Static type code; the instance property _Type returns the same value.
        /// </summary>
        public static ushort Type = 1522;
        public virtual ushort _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public UInt32 result;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        public UInt32 search_count;
        /// <summary>
        /// Declared limit of one entry. Read itself allocates whatever UInt16 count arrives.
        /// </summary>
        public const UInt32 list__constrain_max_size = 1;
        public Struct_list[] list;
        /// <summary>
        /// A found opponent. On the wire: 16 bytes of rank, win, lose and draw, 8 for the account
        /// id, 16 for two string offsets, then 240 bytes from srch_account_custom through
        /// srch_item_skill_level.
        /// </summary>
        public class Struct_list
        {
          public UInt32 rank;
          public UInt32 win;
          public UInt32 lose;
          public UInt32 draw;
          public UInt64 srch_acct_id;
          public const UInt32 srch_acct_name__constrain_max_size = 100;
          public string srch_acct_name;
          public const UInt32 srch_nickname__constrain_max_size = 100;
          public string srch_nickname;
          public UInt32[] srch_account_custom = new UInt32[10];
          public UInt32 srch_ladder_pt;
          public UInt32 srch_acct_level;
          public UInt32 srch_char_index;
          public UInt32 srch_char_level;
          public UInt32[] srch_char_attr_pt = new UInt32[4];
          public const UInt32 srch_char_spec__constrain_max_size = 20;
          public string srch_char_spec;
          public UInt32[] srch_item_index = new UInt32[5];
          public UInt32[] srch_item_level = new UInt32[5];
          public UInt32[] srch_rune_item_index = new UInt32[10];
          public UInt32[] srch_item_skill_index = new UInt32[10];
          public UInt32[] srch_item_skill_level = new UInt32[10];
        };

        public void Read(byte[] data, int size)
        {
            // The reader and stream are captured by the delegates, so every later seek moves this
            // same cursor.
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
     
            List<Util.runLater> postRead = new List<Util.runLater>();
     
            var begin_offset = stream.Position;
            result = reader.ReadUInt32();
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            search_count = reader.ReadUInt32();
            // Entry count as a UInt16. A count of 0 leaves an empty array and nothing further is
            // read.
            var size_of_list = (int)reader.ReadUInt16();
            // Cast from UInt64 to long. Values above long.MaxValue become negative, and assigning
            // them to Position throws.
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[size_of_list];

            // Held back until the header is complete and begin_offset has been moved.
            postRead.Add(delegate {
                // With list_offset 4, entry 0 starts at byte 30 and entry 1 at byte 310 (26 + 4 +
                // 280).
                stream.Position = begin_offset + list_offset;
                List<Util.runLater> list_postRead = new List<Util.runLater>();
                for (var i = 0; i < list.Length; i++) {
                    list[i] = new Struct_list();
                    // Copy per iteration. A closure over i would see the final loop value and
                    // index past the array.
                    var list_copy_i = i;
                    list[list_copy_i].rank = reader.ReadUInt32();
                    list[list_copy_i].win = reader.ReadUInt32();
                    list[list_copy_i].lose = reader.ReadUInt32();
                    list[list_copy_i].draw = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_id = reader.ReadUInt64();
                    // Only the offset is taken now. Seeking here would lose the cursor for the
                    // rest of this entry and for the next one.
                    var srch_acct_name_offset = (long)reader.ReadUInt64();
                    list_postRead.Add(delegate {
                        stream.Position = begin_offset + srch_acct_name_offset;
                        list[list_copy_i].srch_acct_name = Util.ReadCString(reader);
                    });
                    var srch_nickname_offset = (long)reader.ReadUInt64();
                    list_postRead.Add(delegate {
                        stream.Position = begin_offset + srch_nickname_offset;
                        list[list_copy_i].srch_nickname = Util.ReadCString(reader);
                    });
                    // New array of the length the loop fills, replacing the field's initial one.
                    list[list_copy_i].srch_account_custom = new UInt32[10];
                    for (var j = 0; j < 10; j++)
                        list[list_copy_i].srch_account_custom[j] = reader.ReadUInt32();
                    list[list_copy_i].srch_ladder_pt = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_index = reader.ReadUInt32();
                    list[list_copy_i].srch_char_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_attr_pt = new UInt32[4];
                    for (var j = 0; j < 4; j++)
                        list[list_copy_i].srch_char_attr_pt[j] = reader.ReadUInt32();
                    var srch_char_spec_offset = (long)reader.ReadUInt64();
                    list_postRead.Add(delegate {
                        stream.Position = begin_offset + srch_char_spec_offset;
                        list[list_copy_i].srch_char_spec = Util.ReadCString(reader);
                    });
                    list[list_copy_i].srch_item_index = new UInt32[5];
                    for (var j = 0; j < 5; j++)
                        list[list_copy_i].srch_item_index[j] = reader.ReadUInt32();
                    list[list_copy_i].srch_item_level = new UInt32[5];
                    for (var j = 0; j < 5; j++)
                        list[list_copy_i].srch_item_level[j] = reader.ReadUInt32();
                    list[list_copy_i].srch_rune_item_index = new UInt32[10];
                    for (var j = 0; j < 10; j++)
                        list[list_copy_i].srch_rune_item_index[j] = reader.ReadUInt32();
                    list[list_copy_i].srch_item_skill_index = new UInt32[10];
                    for (var j = 0; j < 10; j++)
                        list[list_copy_i].srch_item_skill_index[j] = reader.ReadUInt32();
                    list[list_copy_i].srch_item_skill_level = new UInt32[10];
                    for (var j = 0; j < 10; j++)
                        list[list_copy_i].srch_item_skill_level[j] = reader.ReadUInt32();
                }
                // Second pass. Each delegate seeks to one string, measured from the header end,
                // and reads it with Util.ReadCString.
                foreach(var runLater in list_postRead) {
                    runLater();
                }
            });
            // Moves the base to byte 26. The delegates capture this variable, so every offset
            // above is measured from here.
            begin_offset = stream.Position;

            // Runs the one list delegate, which finishes by running the string delegates.
            foreach(var runLater in postRead) {
              runLater();
            }
        }
     }
}
