/*
 * Decodes a type-1572 message of two little-endian UInt32 values, read from bytes 0–3 and 4–7.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ResolveSumAttendanceRes
    {
        public static UInt16 Type = 1572;
        public UInt32 result;
        public UInt32 attendance_day;

        public static string GetPacketName() { return ("MC_RESOLVE_SUM_ATTENDANCE_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            // A buffer under eight bytes makes BinaryReader throw EndOfStreamException, possibly
            // after result has already been set.
            result = reader.ReadUInt32();
            attendance_day = reader.ReadUInt32();
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
