// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_GetBadgeRes {
        public static string GetPacketName() {
            return "MC_GET_BADGE_RES";
        }

        public static UInt16 Type = 0x601;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt32 start_badge_index;
        public const uint list__constrain_max_size = 128;
        public class Struct_list {
            public UInt32 badge_index;
            public UInt32 badge_cleared;
            public UInt32 badge_progress;
        }
        public Struct_list[] list;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            var begin_offset = 0L;
            result = reader.ReadUInt32();
            start_badge_index = reader.ReadUInt32();
            int list_size = reader.ReadUInt16();
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list_size];
            later.Add(() => {
                stream.Position = begin_offset + list_offset;
                List<Util.runLater> later_1 = new List<Util.runLater>();
                for (int i = 0; i < list.Length; ++i) {
                list[i] = new Struct_list();
                var list_copy_i = i;
                list[list_copy_i].badge_index = reader.ReadUInt32();
                list[list_copy_i].badge_cleared = reader.ReadUInt32();
                list[list_copy_i].badge_progress = reader.ReadUInt32();
                }
                foreach (Util.runLater a in later_1) {
                    a();
                }
            });
            begin_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
