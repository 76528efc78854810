// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_LevelUpCharactertNtf {
        public static string GetPacketName() {
            return "MC_LEVEL_UP_CHARACTERT_NTF";
        }

        public static UInt16 Type = 0x603;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt64 char_id;
        public UInt32 level;
        public UInt32 exp;
        public UInt32 max_attr_point;
        public UInt32 max_spec_point;
        public UInt32 available_attr_point;
        public UInt32 available_spec_point;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            char_id = reader.ReadUInt64();
            level = reader.ReadUInt32();
            exp = reader.ReadUInt32();
            max_attr_point = reader.ReadUInt32();
            max_spec_point = reader.ReadUInt32();
            available_attr_point = reader.ReadUInt32();
            available_spec_point = reader.ReadUInt32();
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
