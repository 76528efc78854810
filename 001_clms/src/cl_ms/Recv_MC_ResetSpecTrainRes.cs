// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_ResetSpecTrainRes {
        public static string GetPacketName() {
            return "MC_RESET_SPEC_TRAIN_RES";
        }

        public static UInt16 Type = 0x5FD;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt64 target_char_id;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        public UInt32 max_spec_point;
        public UInt32 curr_spec_point;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            result = reader.ReadUInt32();
            target_char_id = reader.ReadUInt64();
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            max_spec_point = reader.ReadUInt32();
            curr_spec_point = reader.ReadUInt32();
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
