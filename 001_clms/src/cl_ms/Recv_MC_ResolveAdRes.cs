/*
 * Decodes a type-1584 message: three UInt32 values, then an Int64 file time that
 * DateTime.FromFileTime converts to local time.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ResolveAdRes
    {
        public static UInt16 Type = 1584;
        public UInt32 result;
        public UInt32 ad_index;
        public UInt32 viewed_count;
        public DateTime time_to_next_view;

        public static string GetPacketName() { return ("MC_RESOLVE_AD_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            ad_index = reader.ReadUInt32();
            viewed_count = reader.ReadUInt32();
            // Fallback if the last 8 bytes are absent or hold a value FromFileTime rejects, such
            // as a negative one.
            time_to_next_view = DateTime.FromFileTime(0);
            try
            {
                time_to_next_view = DateTime.FromFileTime(reader.ReadInt64());
            }
            catch (Exception) { }
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
