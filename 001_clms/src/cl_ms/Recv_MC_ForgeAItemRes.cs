// warning generated code; DO NOT EDIT!
using System;
using System.IO;

using System.Collections.Generic;

namespace cl_ms {
    public class Recv_MC_ForgeAItemRes {
        public static string GetPacketName() {
            return "MC_FORGE_AITEM_RES";
        }

        public static UInt16 Type = 0x5FE;
        public virtual UInt16 _Type { get { return Type; }}
        public virtual string _Name { get { return GetPacketName(); }}

        public UInt32 result;
        public UInt64 dst_item_id;
        public UInt64 recipe_item_id;
        public UInt64[] src_mat_item_id = new UInt64[5];
        public UInt32[] src_mat_item_count = new UInt32[5];
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
        public UInt32 cost_anvil_power;
        public const uint accquired_item_list__constrain_max_size = 5;
        public class Struct_accquired_item_list {
            public UInt64 item_id;
            public UInt64 bound_to_char_id;
            public UInt32 item_index;
            public UInt32 amount;
            public UInt32 item_level;
            public UInt32 item_exp;
        }
        public Struct_accquired_item_list[] accquired_item_list;

        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            List<Util.runLater> later = new List<Util.runLater>();
            var begin_offset = 0L;
            result = reader.ReadUInt32();
            dst_item_id = reader.ReadUInt64();
            recipe_item_id = reader.ReadUInt64();
            src_mat_item_id = new UInt64[5];
            for (int i = 0; i < 5; ++i) {
                src_mat_item_id[i] = reader.ReadUInt64();
            }
            src_mat_item_count = new UInt32[5];
            for (int i = 0; i < 5; ++i) {
                src_mat_item_count[i] = reader.ReadUInt32();
            }
            cost_gold = reader.ReadUInt32();
            cost_ruby = reader.ReadUInt32();
            cost_anvil_power = reader.ReadUInt32();
            int accquired_item_list_size = reader.ReadUInt16();
            var accquired_item_list_offset = (long)reader.ReadUInt64();
            accquired_item_list = new Struct_accquired_item_list[accquired_item_list_size];
            later.Add(() => {
                stream.Position = begin_offset + accquired_item_list_offset;
                List<Util.runLater> later_1 = new List<Util.runLater>();
                for (int i = 0; i < accquired_item_list.Length; ++i) {
                accquired_item_list[i] = new Struct_accquired_item_list();
                var accquired_item_list_copy_i = i;
                accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
                accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
                accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
                accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
                accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
                accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
                }
                foreach (Util.runLater a in later_1) {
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
