/*
 * Decodes the MC_PACKET_TEST_RES message, which mixes fixed-width fields with strings, byte blobs
 * and arrays stored out of line. Read walks the fixed header front to back; each out-of-line item
 * appears there as an 8-byte offset, with a 16-bit count first for blobs and arrays, and its read
 * is queued in bufferReaders. After the header, begin_offset is set to the stream position and the
 * queue runs in insertion order, each action seeking to begin_offset plus its offset. Arrays of
 * structures repeat this one level down: element fixed parts are read in a loop, and their own
 * out-of-line members are queued in a local list that runs after the loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace cl_ms {
    public class Recv_MC_PacketTestRes {
        public static string GetPacketName() {
            return("MC_PACKET_TEST_RES");
        }
        
        /// <summary>
        /// The message type id is held statically and also exposed, with the name, through the
        /// instance properties _Type and _Name.
        /// </summary>
        public static ushort Type = 1586;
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
        public ulong required_version;
        public const uint redirection_url__constrain_max_size = 16;
        public string redirection_url;
        public uint[] dword_array = new uint[4];
        public const uint astring_var__constrain_max_size = 16;
        public string astring_var;
        public string astring_8;
        public byte[] binary_16 = new byte[16];
        public byte[] binary_var;
        public const uint arr1__constrain_max_size = 16;
        public Struct_arr1[] arr1;
        /// <summary>
        /// For these inline arrays the element counts come from the initializers, not from the
        /// data: Read fills 4 arr_4 and 8 user_list elements in place.
        /// </summary>
        public Struct_arr_4[] arr_4 = new Struct_arr_4[4];
        public Struct_user_list[] user_list = new Struct_user_list[8];
        
        public class Struct_arr1 {
            public const uint arr1_str__constrain_max_size = 16;
            public string arr1_str;
            
            public int arr1_i32;
            public const uint inarr1__constrain_max_size = 16;
            public Struct_inarr1[] inarr1;
            
            public class Struct_inarr1 {
                public const uint inarr1_str__constrain_max_size = 16;
                public string inarr1_str;
                
                public int inarr1_i32;
            }
        }
        
        public class Struct_arr_4 {
            public const uint arr2_str__constrain_max_size = 16;
            public string arr2_str;
            
            public int arr2_int32;
        }
        
        public class Struct_user_list {
            public const uint acct_id__constrain_max_size = 16;
            public string acct_id;
            public uint team;
            public const uint rewards__constrain_max_size = 16;
            public Struct_rewards[] rewards;
            
            public class Struct_rewards {
                public uint exp;
                public uint gold;
                public uint gem;
            }
        }
        
        public void Read(byte[] data, int size) {
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            var bufferReaders = new List<Util.runLater>();
            // Every deferred lambda captures this variable rather than its value at queue time, so
            // all of them see the header end assigned near the bottom of Read. All offsets,
            // including nested ones, are relative to that single base.
            var begin_offset = (long)0;
            
            result = reader.ReadUInt32();
            required_version = reader.ReadUInt64();
            // The header holds only the offset; the string itself is read later by the queued
            // action.
            var redirection_url_offset = (long)reader.ReadUInt64();
            bufferReaders.Add(() => {
                        stream.Position = begin_offset + redirection_url_offset;
                        redirection_url = Util.ReadCString(reader);
                    }
                );
            // Sixteen bytes of dwords sit inline, and the count comes from the array length set
            // here.
            dword_array = new uint[4];
            for (int dword_array_copy_i = 0; dword_array_copy_i < dword_array.Length; dword_array_copy_i++) {
                
                
                dword_array[dword_array_copy_i] = reader.ReadUInt32();
            }
            var astring_var_offset = (long)reader.ReadUInt64();
            bufferReaders.Add(() => {
                        stream.Position = begin_offset + astring_var_offset;
                        astring_var = Util.ReadCString(reader);
                    }
                );
            astring_8 = Util.ReadFixedCString(9, reader);
            // A blob is stored as a 16-bit byte count followed by an 8-byte offset; the closure
            // captures the count for the deferred ReadBytes.
            var binary_var_size = reader.ReadUInt16();
            var binary_var_offset = (long)reader.ReadUInt64();
            bufferReaders.Add(() => {
                        stream.Position = begin_offset + binary_var_offset;
                        binary_var = reader.ReadBytes(binary_var_size);
                    }
                );
            // ReadBytes returns a shorter array instead of throwing if the data ends early.
            binary_16 = reader.ReadBytes(16);
            // The array is sized from the 16-bit count now, but its elements are created only when
            // the deferred action runs.
            var arr1_length = reader.ReadUInt16();
            var arr1_offset = (long)reader.ReadUInt64();
            arr1 = new Struct_arr1[arr1_length];
            bufferReaders.Add(() => {
                        stream.Position = begin_offset + arr1_offset;
                        
                        var runs = new List<Util.runLater>();
                        // Each arr1 element takes 22 bytes in its out-of-line block: string offset
                        // 8, int32 4, inner count 2 and inner offset 8.
                        for (int arr1_i = 0; arr1_i < arr1.Length; arr1_i++) {
                        {
                            
                                arr1[arr1_i] = new Struct_arr1();
                                // This copy is needed because a for-loop variable is shared by
                                // every closure made in the loop; without it, every queued read
                                // would use the final index.
                                var arr1_copy_i = arr1_i;
                                
                                var arr1_arr1_str_offset = (long)reader.ReadUInt64();
                                // The read is queued rather than run at once, because seeking to
                                // the string here would move the stream away from the next
                                // element's fixed part.
                                runs.Add(() => {
                                        stream.Position = begin_offset + arr1_arr1_str_offset;
                                        arr1[arr1_copy_i].arr1_str = Util.ReadCString(reader);
                                    }
                                );
                                arr1[arr1_copy_i].arr1_i32 = reader.ReadInt32();
                                var inarr1_length = reader.ReadUInt16();
                                var arr1_inarr1_offset = (long)reader.ReadUInt64();
                                arr1[arr1_copy_i].inarr1 = new Struct_arr1.Struct_inarr1[inarr1_length];
                                runs.Add(() => {
                                        // inarr1 elements are 12 bytes each (offset 8 + int32 4),
                                        // starting at begin_offset + arr1_inarr1_offset. That
                                        // offset is again relative to the header end, not to the
                                        // parent element.
                                        stream.Position = begin_offset + arr1_inarr1_offset;
                                        
                                        var inarr1_runs = new List<Util.runLater>();
                                        for (int arr1_inarr1_i = 0; arr1_inarr1_i < arr1[arr1_copy_i].inarr1.Length; arr1_inarr1_i++) {
                                        {
                                            
                                                arr1[arr1_copy_i].inarr1[arr1_inarr1_i] = new Struct_arr1.Struct_inarr1();
                                                var arr1_inarr1_copy_i = arr1_inarr1_i;
                                                
                                                var arr1_inarr1_inarr1_str_offset = (long)reader.ReadUInt64();
                                                inarr1_runs.Add(() => {
                                                        stream.Position = begin_offset + arr1_inarr1_inarr1_str_offset;
                                                        arr1[arr1_copy_i].inarr1[arr1_inarr1_copy_i].inarr1_str = Util.ReadCString(reader);
                                                    }
                                                );
                                                arr1[arr1_copy_i].inarr1[arr1_inarr1_copy_i].inarr1_i32 = reader.ReadInt32();
                                            }
                                        }
                                        // These run only after every inner element's fixed part is
                                        // read, for the same alignment reason as the outer runs.
                                        foreach (var run in inarr1_runs) {
                                            run();
                                        }
                                    }
                                );
                            }
                        }
                        // By the time these run, the whole arr1 block has been consumed, and each
                        // action sets the stream position itself.
                        foreach (var run in runs) {
                            run();
                        }
                    }
                );
            // Four 12-byte entries (string offset and int32) sit inline in the header, unlike
            // arr1, which is reached through an offset.
            for (int arr_4_i = 0; arr_4_i < arr_4.Length; arr_4_i++) {
            {
                
                    arr_4[arr_4_i] = new Struct_arr_4();
                    var arr_4_copy_i = arr_4_i;
                    
                    var arr_4_arr2_str_offset = (long)reader.ReadUInt64();
                    bufferReaders.Add(() => {
                            stream.Position = begin_offset + arr_4_arr2_str_offset;
                            arr_4[arr_4_copy_i].arr2_str = Util.ReadCString(reader);
                        }
                    );
                    arr_4[arr_4_copy_i].arr2_int32 = reader.ReadInt32();
                }
            }
            // Eight inline entries of 22 bytes each hold the account string offset, team, rewards
            // count and rewards offset.
            for (int user_list_i = 0; user_list_i < user_list.Length; user_list_i++) {
            {
                
                    user_list[user_list_i] = new Struct_user_list();
                    var user_list_copy_i = user_list_i;
                    
                    var user_list_acct_id_offset = (long)reader.ReadUInt64();
                    bufferReaders.Add(() => {
                            stream.Position = begin_offset + user_list_acct_id_offset;
                            user_list[user_list_copy_i].acct_id = Util.ReadCString(reader);
                        }
                    );
                    user_list[user_list_copy_i].team = reader.ReadUInt32();
                    var user_list_rewards_length = reader.ReadUInt16();
                    var user_list_rewards_offset = (long)reader.ReadUInt64();
                    user_list[user_list_copy_i].rewards = new Struct_user_list.Struct_rewards[user_list_rewards_length];
                    bufferReaders.Add(() => {
                            stream.Position = begin_offset + user_list_rewards_offset;
                            
                            var rewards_runs = new List<Util.runLater>();
                            // Rewards hold only fixed fields (three uint32, 12 bytes per entry),
                            // so the entries are read back to back from the rewards offset.
                            for (int user_list_rewards_copy_i = 0; user_list_rewards_copy_i < user_list[user_list_copy_i].rewards.Length; user_list_rewards_copy_i++) {
                            {
                                
                                    user_list[user_list_copy_i].rewards[user_list_rewards_copy_i] = new Struct_user_list.Struct_rewards();
                                    
                                    
                                var rewards_copy_i = user_list_rewards_copy_i;
                                
                                user_list[user_list_copy_i].rewards[rewards_copy_i].exp = reader.ReadUInt32();
                                user_list[user_list_copy_i].rewards[rewards_copy_i].gold = reader.ReadUInt32();
                                user_list[user_list_copy_i].rewards[rewards_copy_i].gem = reader.ReadUInt32();
                                }
                            }
                            foreach (var run in rewards_runs) {
                                run();
                            }
                        }
                    );
                }
            }
            // The stream now sits at the header end, which is the base for every offset read
            // above. The queued actions run only after this point, so their seeks cannot disturb
            // header parsing.
            begin_offset = stream.Position;
            
            // The actions run in the order queued: redirection_url, astring_var, binary_var and
            // arr1, then arr_4 strings, then each user_list entry's account string followed by its
            // rewards.
            foreach (var run in bufferReaders) {
                run();
            }
            
            
            
        }
    }
}
