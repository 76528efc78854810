// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_CheckCharTrainRes {
        public static string GetPacketName() {
            return "MC_CHECK_CHAR_TRAIN_RES";
        }

        public static UInt16 Type = 0x5F8;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt64 target_char_id;
        public UInt32 max_attr_point;
        public UInt32 curr_attr_point;
        public UInt32 lifetime_max_trained_attr_point;
        public UInt32 max_spec_point;
        public UInt32 curr_spec_point;
        public UInt32 train_index;
        public DateTime time_to_train_finish;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            result = reader.ReadUInt32();
            target_char_id = reader.ReadUInt64();
            max_attr_point = reader.ReadUInt32();
            curr_attr_point = reader.ReadUInt32();
            lifetime_max_trained_attr_point = reader.ReadUInt32();
            max_spec_point = reader.ReadUInt32();
            curr_spec_point = reader.ReadUInt32();
            train_index = reader.ReadUInt32();
            this.time_to_train_finish = System.DateTime.FromFileTime(0);
            try {
                this.time_to_train_finish = System.DateTime.FromFileTime(reader.ReadInt64());
            } catch (System.Exception) {
            }
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
