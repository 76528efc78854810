/*
 * Decodes one arena-history response from a byte buffer into public fields, reading with
 * BinaryReader in little-endian order. Read first takes a fixed header in which the list appears
 * only as a count and a byte offset. It then runs a queued delegate that seeks to that offset and
 * reads every fixed-size entry in turn, and only afterwards seeks again to fill each entry's three
 * strings. All the seeks share one reader, and the delegates capture one begin_offset variable, so
 * the order of reads, the reassignment of begin_offset and the two deferred passes must stay as
 * they are.
 */
using System.Collections.Generic;
using System;
using System.IO;
namespace cl_ms
{
    public class Recv_MC_ListArenaHistoryRes
    {
        public static string GetPacketName() { return "MC_LIST_ARENA_HISTORY_RES"; }
        /// <summary>
        /// Packet type code. It is static so it can be read without an instance, and _Type returns
        /// the same value through an instance.
        /// </summary>
        public static ushort Type = 1526;
        public virtual ushort _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public UInt32 result;
        public UInt64 start_arena_id;
        /// <summary>
        /// Declared limit for list. Read sizes the array from the received UInt16 count, which can
        /// be any value up to 65535.
        /// </summary>
        public const UInt32 list__constrain_max_size = 32;
        public Struct_list[] list;
        /// <summary>
        /// One history entry. Its fixed part takes 284 bytes on the wire: 44 for the ids, time,
        /// result and two string offsets, and 240 for the counters, arrays and spec offset.
        /// </summary>
        public class Struct_list
        {
          public UInt64 arena_id;
          public DateTime issued_time;
          public UInt32 arena_result;
          public UInt64 srch_acct_id;
          public const UInt32 srch_acct_name__constrain_max_size = 100;
          public string srch_acct_name;
          public const UInt32 srch_nickname__constrain_max_size = 100;
          public string srch_nickname;
          /// <summary>
          /// These array lengths match the loop counts in Read, which replaces each array with a
          /// new one of the same length.
          /// </summary>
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
            // The stream and reader are shared by every deferred delegate below, so each seek
            // moves the one cursor they all use.
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
     
            List<Util.runLater> postRead = new List<Util.runLater>();
     
            // This is 0 here. The variable is reassigned after the header, and the delegates see
            // that later value, not this one.
            var begin_offset = stream.Position;
            result = reader.ReadUInt32();
            start_arena_id = reader.ReadUInt64();
            // The count is a UInt16. A count of 0 gives an empty array, and the deferred loop then
            // reads nothing.
            var size_of_list = (int)reader.ReadUInt16();
            // Stored as a UInt64 and cast to long. A value above long.MaxValue becomes negative,
            // and the later Position assignment throws.
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[size_of_list];

            // Queued rather than run at once, so the header is finished and begin_offset has moved
            // before any seek happens.
            postRead.Add(delegate {
                // begin_offset is captured as a variable, so this is the end of the 22-byte
                // header. With list_offset 10, the first entry starts at byte 32 and entry i
                // starts at 32 + 284*i.
                stream.Position = begin_offset + list_offset;
                List<Util.runLater> list_postRead = new List<Util.runLater>();
                for (var i = 0; i < list.Length; i++) {
                    list[i] = new Struct_list();
                    // Per-iteration copy. The for variable is shared by all iterations, so
                    // closures over i would all see list.Length and index past the end.
                    var list_copy_i = i;
                    list[list_copy_i].arena_id = reader.ReadUInt64();
                    // This default stays if the Int64 cannot be read or if FromFileTime rejects
                    // it, for example because it is negative. The exception is swallowed.
                    list[list_copy_i].issued_time = DateTime.FromFileTime(0);
                    try {
                      // FromFileTime returns local time. The Int64 is consumed before the
                      // conversion, so a rejected value still advances the stream by 8 bytes.
                      list[list_copy_i].issued_time = DateTime.FromFileTime(reader.ReadInt64());
                    } catch(Exception) {

                    }
                    list[list_copy_i].arena_result = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_id = reader.ReadUInt64();
                    // Only the offset is read now. Seeking here would lose the cursor for the next
                    // entry, so the string is filled in after the loop.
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
                // String pass. Each delegate seeks to its own offset, measured from the same
                // header end, and reads with Util.ReadCString.
                foreach(var runLater in list_postRead) {
                    runLater();
                }
            });
            // Moves begin_offset to the end of the header (byte 22). Because the delegates capture
            // this variable, every offset above is measured from here; without this line they
            // would count from byte 0.
            begin_offset = stream.Position;

            // Runs the single list delegate, which in turn runs the string delegates once its
            // entry loop ends.
            foreach(var runLater in postRead) {
              runLater();
            }
        }
     }
}
