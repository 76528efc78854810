// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_ResolveAccountEventRes {
        public static string GetPacketName() {
            return "MC_RESOLVE_ACCOUNT_EVENT_RES";
        }

        public static UInt16 Type = 0x600;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt32 flag_more_event;
        public UInt32 new_gold;
        public UInt32 new_ruby;
        public UInt32 new_honor;
        public UInt32 new_cash;
        public const uint event_list__constrain_max_size = 4;
        public class Struct_event_list {
            public DateTime issued_time;
            public UInt32 event_type;
            public const uint src_acct_name__constrain_max_size = 100;
            public String src_acct_name;
            public Int32 diff_gold;
            public Int32 diff_ruby;
            public Int32 diff_honor;
            public Int32 diff_cash;
        }
        public Struct_event_list[] event_list;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            var begin_offset = 0L;
            result = reader.ReadUInt32();
            flag_more_event = reader.ReadUInt32();
            new_gold = reader.ReadUInt32();
            new_ruby = reader.ReadUInt32();
            new_honor = reader.ReadUInt32();
            new_cash = reader.ReadUInt32();
            int event_list_size = reader.ReadUInt16();
            var event_list_offset = (long)reader.ReadUInt64();
            event_list = new Struct_event_list[event_list_size];
            later.Add(() => {
                stream.Position = begin_offset + event_list_offset;
                List<Util.runLater> event_list_later = new List<Util.runLater>();
                for (int i = 0; i < event_list.Length; ++i) {
                event_list[i] = new Struct_event_list();
                var event_list_copy_i = i;
                event_list[event_list_copy_i].issued_time = System.DateTime.FromFileTime(0);
                try {
                    event_list[event_list_copy_i].issued_time = System.DateTime.FromFileTime(reader.ReadInt64());
                } catch (System.Exception) {
                }
                event_list[event_list_copy_i].event_type = reader.ReadUInt32();
                var event_list_src_acct_name_offset = (long)reader.ReadUInt64();
                event_list_later.Add(() => {
                    stream.Position = begin_offset + event_list_src_acct_name_offset;
                    event_list[event_list_copy_i].src_acct_name = Util.ReadCString(reader);
                });
                event_list[event_list_copy_i].diff_gold = reader.ReadInt32();
                event_list[event_list_copy_i].diff_ruby = reader.ReadInt32();
                event_list[event_list_copy_i].diff_honor = reader.ReadInt32();
                event_list[event_list_copy_i].diff_cash = reader.ReadInt32();
                }
                foreach (Util.runLater a in event_list_later) {
                    a();
                }
            });
            begin_offset = stream.Position;
            foreach (Util.runLater a in later) {
                a();
            }
        }
    }
}
