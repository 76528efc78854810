/*
 * Decodes the result of a resolved arena fight into public fields using one little-endian
 * BinaryReader. A 42-byte header holds two UInt32 values, six signed Int32 amounts, the item count
 * and the item-list offset. A queued delegate then seeks to the list and reads each 32-byte item.
 * Items carry no strings, so the inner queue stays empty.
 */
using System.Collections.Generic;
using System;
using System.IO;
namespace cl_ms
{
    public class Recv_MC_ResolveAArenaRes
    {
        public static string GetPacketName() { return "MC_RESOLVE_AARENA_RES"; }
        public static ushort Type = 1525;
        public virtual ushort _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public UInt32 result;
        public UInt32 arena_result;
        /// <summary>
        /// The fields from here through accquired_exp are read as signed Int32, so a negative
        /// change decodes as a negative number.
        /// </summary>
        public Int32 new_ladder_pt;
        public Int32 accquired_plundered_gold;
        public Int32 accquired_gold;
        public Int32 accquired_ruby;
        public Int32 accquired_honor;
        public Int32 accquired_exp;
        /// <summary>
        /// Declared limit only. Read sizes the array from the UInt16 count it receives.
        /// </summary>
        public const UInt32 accquired_item_list__constrain_max_size = 10;
        public Struct_accquired_item_list[] accquired_item_list;
        /// <summary>
        /// One acquired item: two UInt64 values followed by four UInt32 values, 32 bytes per entry.
        /// </summary>
        public class Struct_accquired_item_list
        {
          public UInt64 item_id;
          public UInt64 bound_to_char_id;
          public UInt32 item_index;
          public UInt32 amount;
          public UInt32 item_level;
          public UInt32 item_exp;
        };

        public void Read(byte[] data, int size)
        {
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
     
            List<Util.runLater> postRead = new List<Util.runLater>();
     
            // Starts at 0 but is reassigned after the header. The queued delegate reads the later
            // value.
            var begin_offset = stream.Position;
            result = reader.ReadUInt32();
            arena_result = reader.ReadUInt32();
            new_ladder_pt = reader.ReadInt32();
            accquired_plundered_gold = reader.ReadInt32();
            accquired_gold = reader.ReadInt32();
            accquired_ruby = reader.ReadInt32();
            accquired_honor = reader.ReadInt32();
            accquired_exp = reader.ReadInt32();
            var size_of_accquired_item_list = (int)reader.ReadUInt16();
            var accquired_item_list_offset = (long)reader.ReadUInt64();
            // A count of 0 gives an empty array, and the deferred loop reads nothing.
            accquired_item_list = new Struct_accquired_item_list[size_of_accquired_item_list];

            postRead.Add(delegate {
                // Measured from the header end. For example, with offset 6, item i starts at 42 +
                // 6 + 32*i.
                stream.Position = begin_offset + accquired_item_list_offset;
                // Never filled, because items hold no string offsets, so the loop below it runs
                // nothing.
                List<Util.runLater> accquired_item_list_postRead = new List<Util.runLater>();
                for (var i = 0; i < accquired_item_list.Length; i++) {
                    accquired_item_list[i] = new Struct_accquired_item_list();
                    var accquired_item_list_copy_i = i;
                    accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
                }
                foreach(var runLater in accquired_item_list_postRead) {
                    runLater();
                }
            });
            // Sets the base for the queued seek to byte 42. Without this line the item offset
            // would count from byte 0.
            begin_offset = stream.Position;

            foreach(var runLater in postRead) {
              runLater();
            }
        }

    }
}
