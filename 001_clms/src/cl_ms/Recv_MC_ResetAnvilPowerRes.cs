// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_ResetAnvilPowerRes {
        public static string GetPacketName() {
            return "MC_RESET_ANVIL_POWER_RES";
        }

        public static UInt16 Type = 0x5FF;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt32 cost_ruby;
        public UInt32 DR_free_anvil_power;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            result = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            DR_free_anvil_power = reader.ReadUInt32();
long end_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
