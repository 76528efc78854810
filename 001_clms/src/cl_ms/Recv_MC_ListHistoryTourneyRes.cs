/*
 * Decodes a type-1574 message: a UInt32 result and a UInt64 start id, then an offset-addressed
 * array of tournament history records. Read consumes the 22-byte header and records its end in
 * begin_offset. It then runs the queued action, which seeks to the array and reads each 32-byte
 * record in turn.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ListHistoryTourneyRes
    {
        public static UInt16 Type = 1574;
        public UInt32 result;
        public UInt64 start_tourney_id;
        public const UInt32 list__constrain_max_size = 5U;
        public Struct_list[] list;

        public static string GetPacketName() { return ("MC_LIST_HISTORY_TOURNEY_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public class Struct_list
        {
            public UInt64 tournament_id;
            public DateTime issued_time;
            public UInt32 win_box_type;
            public UInt32 tournament_type;
            public UInt32 win;
            public UInt32 lose;
        };

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            long begin_offset = 0;
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            start_tourney_id = reader.ReadUInt64();
            var list__length = reader.ReadUInt16();
            // With an offset of 64 and a count of 2, records are read from bytes 86 to 149, since
            // the header ends at 22 and each record is 32 bytes.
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
                    list[list_copy_i].tournament_id = reader.ReadUInt64();
                    // A rejected or unreadable file time leaves this fallback in place; the catch
                    // covers both ReadInt64 and the conversion.
                    list[list_copy_i].issued_time = DateTime.FromFileTime(0);
                    try
                    {
                        list[list_copy_i].issued_time = DateTime.FromFileTime(reader.ReadInt64());
                    }
                    catch (Exception) { }
                    list[list_copy_i].win_box_type = reader.ReadUInt32();
                    list[list_copy_i].tournament_type = reader.ReadUInt32();
                    list[list_copy_i].win = reader.ReadUInt32();
                    list[list_copy_i].lose = reader.ReadUInt32();
                };
                foreach (var rl in _run_laters) { rl(); };
            });
            // Set after the header so that the queued action, which captured the variable, adds
            // the header length to the offset.
            begin_offset = stream.Position;
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
