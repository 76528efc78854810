/*
 * Decodes a type-1581 message: three little-endian UInt32 fields followed by an Int64 Windows file
 * time, 20 bytes in all.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_PopupProductRes
    {
        public static UInt16 Type = 1581;
        public UInt32 result;
        public UInt32 product_index;
        public UInt32 purchased_count;
        public DateTime time_to_expire;

        public static string GetPacketName() { return ("MC_POPUP_PRODUCT_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            product_index = reader.ReadUInt32();
            purchased_count = reader.ReadUInt32();
            // Keeps a fallback in place when the Int64 is missing or out of FromFileTime's range.
            // The empty catch swallows either failure, so Read does not throw at this step.
            time_to_expire = DateTime.FromFileTime(0);
            try
            {
                time_to_expire = DateTime.FromFileTime(reader.ReadInt64());
            }
            catch (Exception) { }
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
