// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_StartAttrTrainRes {
        public static string GetPacketName() {
            return "MC_START_ATTR_TRAIN_RES";
        }

        public static UInt16 Type = 0x5F9;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt64 target_char_id;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        public UInt32 train_index;
        public DateTime time_to_train_finish;
        public UInt32 max_attr_point;
        public UInt32 curr_attr_point;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            result = reader.ReadUInt32();
            target_char_id = reader.ReadUInt64();
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            train_index = reader.ReadUInt32();
            this.time_to_train_finish = System.DateTime.FromFileTime(0);
            try {
                this.time_to_train_finish = System.DateTime.FromFileTime(reader.ReadInt64());
            } catch (System.Exception) {
            }
            max_attr_point = reader.ReadUInt32();
            curr_attr_point = reader.ReadUInt32();
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
