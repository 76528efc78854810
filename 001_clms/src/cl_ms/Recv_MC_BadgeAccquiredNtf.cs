// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_BadgeAccquiredNtf {
        public static string GetPacketName() {
            return "MC_BADGE_ACCQUIRED_NTF";
        }

        public static UInt16 Type = 0x604;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt64 acct_id;
        public UInt64 char_id;
        public UInt32 badge_id;
        public const uint badge_name__constrain_max_size = 50;
        public String badge_name;
        public const uint badge_desc__constrain_max_size = 50;
        public String badge_desc;
        public Int32 accquired_gold;
        public Int32 accquired_ruby;
        public Int32 accquired_exp;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            var begin_offset = 0L;
            acct_id = reader.ReadUInt64();
            char_id = reader.ReadUInt64();
            badge_id = reader.ReadUInt32();
            var badge_name_offset = (long)reader.ReadUInt64();
            later.Add(() => {
                stream.Position = begin_offset + badge_name_offset;
                badge_name = Util.ReadCString(reader);
            });
            var badge_desc_offset = (long)reader.ReadUInt64();
            later.Add(() => {
                stream.Position = begin_offset + badge_desc_offset;
                badge_desc = Util.ReadCString(reader);
            });
            accquired_gold = reader.ReadInt32();
            accquired_ruby = reader.ReadInt32();
            accquired_exp = reader.ReadInt32();
            begin_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
