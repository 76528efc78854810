/*
 * Decodes a type-1579 message consisting of two little-endian UInt32 values, a result followed by
 * a quest index, taken from the first eight bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace cl_ms
{
    public class Recv_MC_ResolveQuestRes
    {
        public static UInt16 Type = 1579;
        public UInt32 result;
        public UInt32 quest_index;

        public static string GetPacketName() { return ("MC_RESOLVE_QUEST_RES"); }
        public virtual UInt16 _Type { get { return (Type); } }
        public virtual string _Name { get { return (GetPacketName()); } }

        public void Read(byte[] data, int size)
        {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var run_laters = new List<Util.runLater>();
            result = reader.ReadUInt32();
            quest_index = reader.ReadUInt32();
            // There are no offset-addressed fields, so nothing is queued and this loop does
            // nothing.
            foreach (var rl in run_laters) { rl(); };
        }
    }
}
