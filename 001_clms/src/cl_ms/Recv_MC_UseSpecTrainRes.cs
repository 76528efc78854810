// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_UseSpecTrainRes {
        public static string GetPacketName() {
            return "MC_USE_SPEC_TRAIN_RES";
        }

        public static UInt16 Type = 0x5FC;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt64 target_char_id;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        public UInt32 spec_index;
        public UInt32 max_spec_point;
        public UInt32 curr_spec_point;
        public const uint char_spec__constrain_max_size = 20;
        public String char_spec;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            var begin_offset = 0L;
            result = reader.ReadUInt32();
            target_char_id = reader.ReadUInt64();
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            spec_index = reader.ReadUInt32();
            max_spec_point = reader.ReadUInt32();
            curr_spec_point = reader.ReadUInt32();
            var char_spec_offset = (long)reader.ReadUInt64();
            later.Add(() => {
                stream.Position = begin_offset + char_spec_offset;
                char_spec = Util.ReadCString(reader);
            });
            begin_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
