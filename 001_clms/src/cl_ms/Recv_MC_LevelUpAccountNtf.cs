// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_LevelUpAccountNtf {
        public static string GetPacketName() {
            return "MC_LEVEL_UP_ACCOUNT_NTF";
        }

        public static UInt16 Type = 0x602;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt64 acct_id;
        public UInt32 level;
        public UInt32 exp;
        public DateTime time_to_max_ap;
        public UInt32 max_ap;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            acct_id = reader.ReadUInt64();
            level = reader.ReadUInt32();
            exp = reader.ReadUInt32();
            this.time_to_max_ap = System.DateTime.FromFileTime(0);
            try {
                this.time_to_max_ap = System.DateTime.FromFileTime(reader.ReadInt64());
            } catch (System.Exception) {
            }
            max_ap = reader.ReadUInt32();
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
