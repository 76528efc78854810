/*
 * Decodes a reset-arena response: Read takes three consecutive little-endian UInt32 values from
 * the start of the buffer into result, cost_ruby and DR_free_fight_count.
 */
using System.Collections.Generic;
using System;
using System.IO;
namespace cl_ms
{
    public class Recv_MC_ResetArenaRes
    {
        public static string GetPacketName() { return "MC_RESET_ARENA_RES"; }
        public static ushort Type = 1523;
        public virtual ushort _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public UInt32 result;
        public UInt32 cost_ruby;
        public UInt32 DR_free_fight_count;

        public void Read(byte[] data, int size)
        {
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
     
            List<Util.runLater> postRead = new List<Util.runLater>();
     
            result = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            DR_free_fight_count = reader.ReadUInt32();
     
            // Nothing is ever added to postRead in this packet, so this loop does nothing. The
            // 12-byte body has no lists or offsets.
            foreach(var runLater in postRead) {
              runLater();
            }
        }
     }
}
