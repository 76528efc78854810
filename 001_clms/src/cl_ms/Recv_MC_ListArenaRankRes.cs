/*
 * Decodes an arena-ranking response into public fields, reading little-endian values through one
 * BinaryReader. A 22-byte header gives result, start_rank_id, the entry count and the entry
 * offset. A queued delegate then reads each 284-byte entry in sequence. After that, it runs a
 * second queue that seeks to each entry's account name, nickname and spec strings. The entry pass
 * and the string pass both rely on begin_offset, which is reassigned after the header before any
 * delegate runs.
 */
using System.Collections.Generic;
using System;
using System.IO;
namespace cl_ms
{
    public class Recv_MC_ListArenaRankRes
    {
        public static string GetPacketName() { return "MC_LIST_ARENA_RANK_RES"; }
        /// <summary>
        /// Static type code, also returned by the virtual _Type so that code holding an instance
        /// can read it.
        /// </summary>
        public static ushort Type = 1527;
        public virtual ushort _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public UInt32 result;
        public UInt64 start_rank_id;
        /// <summary>
        /// Declared limit only. Read allocates whatever count arrives, which can be up to 65535 for
        /// a UInt16.
        /// </summary>
        public const UInt32 list__constrain_max_size = 16;
        public Struct_list[] list;
        /// <summary>
        /// One ranking entry. On the wire: 20 bytes of rank, win, lose, draw and tier, 8 for the
        /// account id, 16 for two string offsets, then 240 bytes from srch_account_custom to the
        /// end.
        /// </summary>
        public class Struct_list
        {
          public UInt32 rank;
          public UInt32 win;
          public UInt32 lose;
          public UInt32 draw;
          public UInt32 arena_tier;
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
            // One cursor serves both the header read and all the later seeks, so nothing else may
            // read from this stream in between.
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
     
            List<Util.runLater> postRead = new List<Util.runLater>();
     
            var begin_offset = stream.Position;
            result = reader.ReadUInt32();
            start_rank_id = reader.ReadUInt64();
            // A zero count gives an empty array, so the deferred loop reads nothing and queues no
            // strings.
            var size_of_list = (int)reader.ReadUInt16();
            // Relative offset, not absolute. It is added to begin_offset once that variable points
            // at the header end.
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[size_of_list];

            // Deferred so that begin_offset has been moved to the header end before this body
            // runs.
            postRead.Add(delegate {
                // Example: with list_offset 0 the entries start at byte 22, so entry 2 starts at
                // 22 + 2*284 = 590.
                stream.Position = begin_offset + list_offset;
                List<Util.runLater> list_postRead = new List<Util.runLater>();
                for (var i = 0; i < list.Length; i++) {
                    list[i] = new Struct_list();
                    // Fresh local for each pass. The closures queued below capture it, whereas the
                    // shared loop variable would read list.Length by the time they run.
                    var list_copy_i = i;
                    list[list_copy_i].rank = reader.ReadUInt32();
                    list[list_copy_i].win = reader.ReadUInt32();
                    list[list_copy_i].lose = reader.ReadUInt32();
                    list[list_copy_i].draw = reader.ReadUInt32();
                    list[list_copy_i].arena_tier = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_id = reader.ReadUInt64();
                    // The string is not read here. Seeking now would break the back-to-back
                    // reading of the entries' fixed parts.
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
                    // Replaces the field's initial array with a new one of the same length, filled
                    // in order.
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
                // Runs after every entry is read. Each delegate seeks to its own string and reads
                // it with Util.ReadCString, in the order the offsets were met.
                foreach(var runLater in list_postRead) {
                    runLater();
                }
            });
            // All queued seeks use this value, the stream position after the header (byte 22),
            // because the delegates share the variable instead of copying it.
            begin_offset = stream.Position;

            // Only the list delegate is queued, and it runs its string queue at the end.
            foreach(var runLater in postRead) {
              runLater();
            }
        }
     }
}
