/*
 * Decodes a type-1571 message made of six consecutive little-endian UInt32 fields, 24 bytes in
 * all, read in declaration order.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_CheckRewardRes
    {
        public static UInt16 Type = 1571;
        public UInt32 result;
        public UInt32 cur_attendance_event_index;
        public UInt32 serial_attendance;
        public UInt32 serial_attendance_resolved;
        public UInt32 sum_attendance;
        public UInt32 sum_attendance_resolved;

        public static string GetPacketName() { return ("MC_CHECK_REWARD_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            // The buffer must hold at least 24 bytes. A shorter one makes BinaryReader throw
            // EndOfStreamException partway, leaving the earlier fields set.
            result = reader.ReadUInt32();
            cur_attendance_event_index = reader.ReadUInt32();
            serial_attendance = reader.ReadUInt32();
            serial_attendance_resolved = reader.ReadUInt32();
            sum_attendance = reader.ReadUInt32();
            sum_attendance_resolved = reader.ReadUInt32();
            // No deferred fields exist here, so this list is empty and the loop does nothing.
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
