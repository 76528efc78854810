/*
 * Decodes the MC_LIST_ACCOUNT_AD_RES message body from a byte array into result, start_ad_index
 * and a list of per-ad entries. Read first consumes a 22-byte fixed header in order (4 + 8 + 2 +
 * 8) and queues the list decode as a deferred action instead of seeking right away. Once the
 * header is consumed it records where the header ended and runs the queued action. That action
 * seeks to the header end plus the stored list offset and reads list_length entries back to back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace cl_ms {
    public class Recv_MC_ListAccountAdRes {
        public static string GetPacketName() {
            return("MC_LIST_ACCOUNT_AD_RES");
        }
        
        public static ushort Type = 1585;
        public virtual ushort _Type {
            get {
                return(Type);
            }
        }
        public virtual string _Name {
            get {
                return(GetPacketName());
            }
        }
        
        public uint result;
        public ulong start_ad_index;
        public const uint list__constrain_max_size = 32;
        public Struct_list[] list;
        
        public class Struct_list {
            public uint ad_index;
            public uint daily_view_count;
            
            public DateTime time_to_next_view;
        }
        
        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var bufferReaders = new List<Util.runLater>();
            // The deferred lambda captures this variable, not its current value, so the list read
            // uses the value assigned after the header (22 here) as its base.
            var begin_offset = (long)0;
            
            result = reader.ReadUInt32();
            start_ad_index = reader.ReadUInt64();
            var list_length = reader.ReadUInt16();
            var list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list_length];
            // Each entry is 16 bytes (4 + 4 + 8), so with list_offset 0, entry i starts at byte 22
            // + 16i.
            bufferReaders.Add(() => {
                        stream.Position = begin_offset + list_offset;
                        
                        var runs = new List<Util.runLater>();
                        for (int list_copy_i = 0; list_copy_i < list.Length; list_copy_i++) {
                        {
                            
                                list[list_copy_i] = new Struct_list();
                                
                                
                            var copy_i = list_copy_i;
                            
                            list[copy_i].ad_index = reader.ReadUInt32();
                            list[copy_i].daily_view_count = reader.ReadUInt32();
                            list[copy_i].time_to_next_view = DateTime.FromFileTime(0);
                            // ReadInt64 consumes its eight bytes before FromFileTime can throw on
                            // a negative or out-of-range value. The next entry therefore stays
                            // aligned, and a bad entry keeps the FromFileTime(0) value set just
                            // above.
                            try {
                                list[copy_i].time_to_next_view = DateTime.FromFileTime(reader.ReadInt64());
                            }
                            catch(System.Exception) //forgive any overflow errors
                            {}
                            }
                        }
                        foreach (var run in runs) {
                            run();
                        }
                    }
                );
            begin_offset = stream.Position;
            
            foreach (var run in bufferReaders) {
                run();
            }
            
            
            
        }
    }
}
