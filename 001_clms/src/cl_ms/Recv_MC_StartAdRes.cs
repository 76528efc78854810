/*
 * Decodes a type-1583 message: a UInt32 result, then a UInt32 ad index, eight bytes in total, in
 * the little-endian order BinaryReader always uses.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_StartAdRes
    {
        public static UInt16 Type = 1583;
        public UInt32 result;
        public UInt32 ad_index;

        public static string GetPacketName() { return ("MC_START_AD_RES"); }
        /// <summary>
        /// Gives instance-level access to the static name and type id; because they are virtual, a
        /// subclass can override them.
        /// </summary>
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            ad_index = reader.ReadUInt32();
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
