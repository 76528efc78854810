/*
 * Decodes binary message payloads into public fields, one class per message, each with a numeric
 * type id and a text name. Read wraps the byte array in a MemoryStream and a BinaryReader and
 * reads fixed-size fields in wire order. A string or list is not inline: the header holds an
 * 8-byte offset, plus a UInt16 count for lists, and a closure is queued to read it later. Once the
 * header is consumed, begin_offset is set to the stream position and the queued closures run in
 * order, each seeking to begin_offset plus its offset. Nested lists queue their per-element
 * strings the same way, in an inner list.
 */
namespace cl_ms
{
    public class Recv_MC_CheckTourneyRes
    {
        public uint result;
        public uint tournament_type;
        /// <summary>
        /// Holds file time zero when the wire value cannot be converted to a DateTime.
        /// </summary>
        public System.DateTime created_time;
        public System.DateTime last_played_time;
        public uint curr_win;
        public uint curr_lose;
        public uint total_fight_count;

    /// <summary>
    /// The static form lets callers get the name without an instance, and the virtual _Name gives
    /// the same text to code that only holds an instance.
    /// </summary>
    public static string GetPacketName() { return "MC_CHECK_TOURNEY_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// Every field here has a fixed size and sits directly after the previous one:
        /// 4+4+8+8+4+4+4 gives a 36-byte payload. Nothing is queued, so the whole message is read
        /// in one sequential pass.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            // The stream covers the whole array, so reading starts at index 0.
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            // BinaryReader reads little-endian, and each call advances the position. The statement
            // order must therefore match the wire layout exactly.
            result = reader.ReadUInt32(); // Read UInt32
            tournament_type = reader.ReadUInt32(); // Read UInt32
            // The default is set first so that the field still has a value if the conversion below
            // throws.
            created_time = System.DateTime.FromFileTime(0); // Read DateTime
            // FromFileTime throws ArgumentOutOfRangeException for negative or too-large tick
            // counts. The catch then keeps the default. The 8 bytes have already been consumed, so
            // the fields that follow stay aligned.
            try { created_time = System.DateTime.FromFileTime(reader.ReadInt64()); } catch (System.Exception) { }
            last_played_time = System.DateTime.FromFileTime(0); // Read DateTime
            try { last_played_time = System.DateTime.FromFileTime(reader.ReadInt64()); } catch (System.Exception) { }
            curr_win = reader.ReadUInt32(); // Read UInt32
            curr_lose = reader.ReadUInt32(); // Read UInt32
            total_fight_count = reader.ReadUInt32(); // Read UInt32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        /// <summary>
        /// Both the type id and the _Type property read this static field, which all instances
        /// share. The classes in this file use consecutive ids from 1549 to 1559.
        /// </summary>
        public static System.UInt16 Type = 1549;
    }

    public class Recv_MC_StartTourneyRes
    {
        public uint result;
        public uint tourney_type;

    public static string GetPacketName() { return "MC_START_TOURNEY_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The payload is two UInt32 values, 8 bytes in all, with nothing deferred.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            result = reader.ReadUInt32(); // Read UInt32
            tourney_type = reader.ReadUInt32(); // Read UInt32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1550;
    }

    public class Recv_MC_StartTourneyMatchRes
    {
        public uint result;
        
        /// <summary>
        /// Each entry has 224 fixed bytes on the wire: 32 bytes of scalars and two string offsets,
        /// 40 bytes for srch_account_custom, 32 bytes for eight counters, and 120 bytes for the
        /// four item arrays. The two strings sit elsewhere in the buffer.
        /// </summary>
        public class Struct_list
        {
            public uint curr_ladder_pt;
            public uint arena_tier;
            public ulong srch_acct_id;
            public const uint srch_acct_name__constrain_max_size = 100;
            public string srch_acct_name;
            public const uint srch_nickname__constrain_max_size = 100;
            public string srch_nickname;
            /// <summary>
            /// Read replaces this array with a new one of the same length, so this initializer only
            /// matters for instances built without Read.
            /// </summary>
            public uint[] srch_account_custom = new uint[10];
            public uint srch_ladder_pt;
            public uint srch_acct_level;
            public uint srch_char_index;
            public uint srch_char_level;
            public uint srch_char_match_win;
            public uint srch_char_match_lose;
            public uint srch_char_tourney_win;
            public uint srch_char_tourney_lose;
            public uint[] srch_item_index = new uint[5];
            public uint[] srch_item_level = new uint[5];
            public uint[] srch_item_skill_index = new uint[10];
            public uint[] srch_item_skill_level = new uint[10];
        } // Struct_list
        public const uint list__constrain_max_size = 1;

        public Struct_list[] list;

    public static string GetPacketName() { return "MC_START_TOURNEY_MATCH_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The header is result (4 bytes), count (2 bytes) and list offset (8 bytes), 14 bytes in
        /// all. The list body is read afterwards through the deferred queue.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            // The lambdas capture this variable, not its current value. When they run they see the
            // header end assigned just before the queue is drained, not 0.
            long begin_offset = 0;
            result = reader.ReadUInt32(); // Read UInt32
            // The count is a UInt16, so the list has at most 65535 entries. A count of zero gives
            // an empty array, and the deferred step then only seeks.
            var list_count = reader.ReadUInt16();
            // In the default unchecked context, a wire value above long.MaxValue wraps to a
            // negative number. Setting that as a stream Position throws
            // ArgumentOutOfRangeException.
            long list_offset = (long)reader.ReadUInt64();
            list = new Struct_list[list_count];
            // The list body is deferred because it lies past the header. Reading it here would
            // move the stream away from the header fields that still follow.
            reads.Add(()=>
            {
                // Example: begin_offset is 14 and list_offset is 0. Element 0 then starts at byte
                // 14 and element 1 at byte 238, because 14 + 224 = 238.
                stream.Position = begin_offset + list_offset;
                var list_reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
                // The fixed parts of all elements are read back to back, so nothing may seek
                // inside this loop.
                for (var __i = 0; __i < list.Length; ++__i)
                {
                    list[__i] = new Struct_list();
                    // The for-loop variable __i is one variable shared by all iterations. Without
                    // this per-iteration copy, every string closure would see list.Length after
                    // the loop and index out of range.
                    var list_copy_i = __i;
                    list[list_copy_i].curr_ladder_pt = reader.ReadUInt32();
                    list[list_copy_i].arena_tier = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_id = reader.ReadUInt64();
                    // Only the offset is read now. Seeking to the string at this point would break
                    // the sequential walk over the remaining elements, so the string read goes
                    // into list_reads.
                    long list_srch_acct_name_offset = (long)reader.ReadUInt64();
                    list_reads.Add(()=>
                    {
                        // The string offset is relative to the same header end as the list, not to
                        // the start of this element.
                        stream.Position = begin_offset + list_srch_acct_name_offset;
                        list[list_copy_i].srch_acct_name = Util.ReadCString(reader);
                    });
                    long list_srch_nickname_offset = (long)reader.ReadUInt64();
                    list_reads.Add(()=>
                    {
                        stream.Position = begin_offset + list_srch_nickname_offset;
                        list[list_copy_i].srch_nickname = Util.ReadCString(reader);
                    });
                    // The wire carries exactly ten values inline with no count, so the array
                    // length is fixed.
                    list[list_copy_i].srch_account_custom = new uint[10];
                    for (int __j = 0; __j < 10; ++__j)
                    {
                        list[list_copy_i].srch_account_custom[__j] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_ladder_pt = reader.ReadUInt32();
                    list[list_copy_i].srch_acct_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_index = reader.ReadUInt32();
                    list[list_copy_i].srch_char_level = reader.ReadUInt32();
                    list[list_copy_i].srch_char_match_win = reader.ReadUInt32();
                    list[list_copy_i].srch_char_match_lose = reader.ReadUInt32();
                    list[list_copy_i].srch_char_tourney_win = reader.ReadUInt32();
                    list[list_copy_i].srch_char_tourney_lose = reader.ReadUInt32();
                    list[list_copy_i].srch_item_index = new uint[5];
                    for (int __j = 0; __j < 5; ++__j)
                    {
                        list[list_copy_i].srch_item_index[__j] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_level = new uint[5];
                    for (int __j = 0; __j < 5; ++__j)
                    {
                        list[list_copy_i].srch_item_level[__j] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_skill_index = new uint[10];
                    for (int __j = 0; __j < 10; ++__j)
                    {
                        list[list_copy_i].srch_item_skill_index[__j] = reader.ReadUInt32();
                    }
                    list[list_copy_i].srch_item_skill_level = new uint[10];
                    for (int __j = 0; __j < 10; ++__j)
                    {
                        list[list_copy_i].srch_item_skill_level[__j] = reader.ReadUInt32();
                    }
                }
                
                // These run only after every element's fixed part is in, in the order name 0,
                // nickname 0, name 1, and so on. Each closure seeks for itself, so the order of
                // the strings in the buffer does not matter.
                foreach (var read in list_reads)
                {
                    read();
                }
            });

            // The header end is known only after the sequential reads. It must be assigned before
            // the queued closures run, because they all add their offsets to it.
            begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1551;
    }

    public class Recv_MC_ResolveTourneyMatchRes
    {
        public uint result;
        public uint match_result;
        public uint free_crown_box_meter;
        public uint curr_win;
        public uint curr_lose;
        public uint rank_expected_by_daily;
        public int accquired_gold;
        public int accquired_ruby;
        public int accquired_honor;
        public int accquired_exp;

    public static string GetPacketName() { return "MC_RESOLVE_TOURNEY_MATCH_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The ten fields are fixed-size and contiguous: 40 bytes, with nothing deferred. The last
        /// four are signed, so negative amounts come through as read.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            result = reader.ReadUInt32(); // Read UInt32
            match_result = reader.ReadUInt32(); // Read UInt32
            free_crown_box_meter = reader.ReadUInt32(); // Read UInt32
            curr_win = reader.ReadUInt32(); // Read UInt32
            curr_lose = reader.ReadUInt32(); // Read UInt32
            rank_expected_by_daily = reader.ReadUInt32(); // Read UInt32
            // ReadInt32 is signed, unlike the UInt32 reads above it, so a wire value with the top
            // bit set arrives as a negative number.
            accquired_gold = reader.ReadInt32(); // Read Int32
            accquired_ruby = reader.ReadInt32(); // Read Int32
            accquired_honor = reader.ReadInt32(); // Read Int32
            accquired_exp = reader.ReadInt32(); // Read Int32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1552;
    }

    public class Recv_MC_ResolveTourneyRes
    {
        public uint result;
        public int accquired_gold;
        public int accquired_ruby;
        public int accquired_honor;
        public int accquired_exp;
        public int box_slot;
        public uint box_type;
        public uint box_arena_tier;
        
        public class Struct_accquired_item_list
        {
            public ulong item_id;
            public ulong bound_to_char_id;
            public uint item_index;
            public uint amount;
            public uint item_level;
            public uint item_exp;
        } // Struct_accquired_item_list
        public const uint accquired_item_list__constrain_max_size = 10;

        public Struct_accquired_item_list[] accquired_item_list;

    public static string GetPacketName() { return "MC_RESOLVE_TOURNEY_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The header is eight 4-byte fields (32 bytes), then a 2-byte count and an 8-byte offset,
        /// 42 bytes in all. The item list is read later from 42 plus its offset.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            long begin_offset = 0;
            result = reader.ReadUInt32(); // Read UInt32
            accquired_gold = reader.ReadInt32(); // Read Int32
            accquired_ruby = reader.ReadInt32(); // Read Int32
            accquired_honor = reader.ReadInt32(); // Read Int32
            accquired_exp = reader.ReadInt32(); // Read Int32
            box_slot = reader.ReadInt32(); // Read Int32
            box_type = reader.ReadUInt32(); // Read UInt32
            box_arena_tier = reader.ReadUInt32(); // Read UInt32
            var accquired_item_list_count = reader.ReadUInt16();
            long accquired_item_list_offset = (long)reader.ReadUInt64();
            // The array is allocated here with null slots. The elements are created only when the
            // deferred closure runs after the header.
            accquired_item_list = new Struct_accquired_item_list[accquired_item_list_count];
            reads.Add(()=>
            {
                stream.Position = begin_offset + accquired_item_list_offset;
                var item_reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
                // Each item is 32 bytes: two UInt64 values, then four UInt32 values. With a count
                // of 2 and an offset of 0, the items occupy bytes 42–73 and 74–105.
                for (var __i = 0; __i < accquired_item_list.Length; ++__i)
                {
                    accquired_item_list[__i] = new Struct_accquired_item_list();
                    var accquired_item_list_copy_i = __i;
                    accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
                }
                
                foreach (var read in item_reads)
                {
                    read();
                }
            });

            begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1553;
    }

    public class Recv_MC_QueueQuickMatchRes
    {
        public uint result;

    public static string GetPacketName() { return "MC_QUEUE_QUICK_MATCH_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The whole payload is a single UInt32, 4 bytes.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            result = reader.ReadUInt32(); // Read UInt32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1554;
    }

    public class Recv_MC_CancelQuickMatchRes
    {
        public uint result;

    public static string GetPacketName() { return "MC_CANCEL_QUICK_MATCH_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The layout is the same as Recv_MC_QueueQuickMatchRes. Only the type id tells the two
        /// apart.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            result = reader.ReadUInt32(); // Read UInt32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1555;
    }

    public class Recv_MC_QuickMatchCancelNtf
    {
        public uint reason;

    public static string GetPacketName() { return "MC_QUICK_MATCH_CANCEL_NTF"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            // The layout is a single UInt32 like the two classes above, stored in reason rather
            // than result.
            reason = reader.ReadUInt32(); // Read UInt32

            var __begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1556;
    }

    public class Recv_MC_QuickMatchStartNtf
    {
        
        /// <summary>
        /// Each entry has 160 fixed bytes on the wire: team, acct_id and a name offset (20 bytes),
        /// five counters (20 bytes), and the four item arrays (120 bytes). acct_name is read from
        /// elsewhere in the buffer.
        /// </summary>
        public class Struct_user_list
        {
            public uint team;
            public ulong acct_id;
            public const uint acct_name__constrain_max_size = 100;
            public string acct_name;
            public uint curr_ladder_pt;
            public uint arena_tier;
            public uint acct_level;
            public uint char_index;
            public uint char_level;
            public uint[] item_index = new uint[5];
            public uint[] item_level = new uint[5];
            public uint[] item_skill_index = new uint[10];
            public uint[] item_skill_level = new uint[10];
        } // Struct_user_list

        public const uint room_ip__constrain_max_size = 16;
        public string room_ip;
        public uint room_port;
        public uint room_key;
        public uint local_room_id;
        public const uint user_list__constrain_max_size = 32;

        public Struct_user_list[] user_list;

    public static string GetPacketName() { return "MC_QUICK_MATCH_START_NTF"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The header is the room_ip offset (8 bytes), three UInt32 values (12 bytes), then the
        /// list count (2 bytes) and list offset (8 bytes), 30 bytes in all. Two closures are
        /// queued, first the string and then the list.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            long begin_offset = 0;
            // The message starts with a string offset, not a value. The address string itself lies
            // past the 30-byte header.
            long room_ip_offset = (long)reader.ReadUInt64();
            // This closure runs before the list closure and leaves the stream after the string.
            // That does not matter, because the list closure sets Position itself.
            reads.Add(()=>
            {
                stream.Position = begin_offset + room_ip_offset;
                room_ip = Util.ReadCString(reader);
            });
            room_port = reader.ReadUInt32(); // Read UInt32
            room_key = reader.ReadUInt32(); // Read UInt32
            local_room_id = reader.ReadUInt32(); // Read UInt32
            var user_list_count = reader.ReadUInt16();
            long user_list_offset = (long)reader.ReadUInt64();
            user_list = new Struct_user_list[user_list_count];
            reads.Add(()=>
            {
                stream.Position = begin_offset + user_list_offset;
                var user_list_reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
                // Example: begin_offset is 30 and user_list_offset is 20. User 0 then starts at
                // byte 50 and user 1 at byte 210, because 50 + 160 = 210.
                for (var __i = 0; __i < user_list.Length; ++__i)
                {
                    user_list[__i] = new Struct_user_list();
                    var user_list_copy_i = __i;
                    user_list[user_list_copy_i].team = reader.ReadUInt32();
                    user_list[user_list_copy_i].acct_id = reader.ReadUInt64();
                    // The name read is queued per user, so the walk over the users' fixed parts
                    // stays sequential.
                    long user_list_acct_name_offset = (long)reader.ReadUInt64();
                    user_list_reads.Add(()=>
                    {
                        stream.Position = begin_offset + user_list_acct_name_offset;
                        user_list[user_list_copy_i].acct_name = Util.ReadCString(reader);
                    });
                    user_list[user_list_copy_i].curr_ladder_pt = reader.ReadUInt32();
                    user_list[user_list_copy_i].arena_tier = reader.ReadUInt32();
                    user_list[user_list_copy_i].acct_level = reader.ReadUInt32();
                    user_list[user_list_copy_i].char_index = reader.ReadUInt32();
                    user_list[user_list_copy_i].char_level = reader.ReadUInt32();
                    user_list[user_list_copy_i].item_index = new uint[5];
                    for (int __j = 0; __j < 5; ++__j)
                    {
                        user_list[user_list_copy_i].item_index[__j] = reader.ReadUInt32();
                    }
                    user_list[user_list_copy_i].item_level = new uint[5];
                    for (int __j = 0; __j < 5; ++__j)
                    {
                        user_list[user_list_copy_i].item_level[__j] = reader.ReadUInt32();
                    }
                    user_list[user_list_copy_i].item_skill_index = new uint[10];
                    for (int __j = 0; __j < 10; ++__j)
                    {
                        user_list[user_list_copy_i].item_skill_index[__j] = reader.ReadUInt32();
                    }
                    user_list[user_list_copy_i].item_skill_level = new uint[10];
                    for (int __j = 0; __j < 10; ++__j)
                    {
                        user_list[user_list_copy_i].item_skill_level[__j] = reader.ReadUInt32();
                    }
                }
                
                // The names are filled in only here, after all users' fixed parts are read. Until
                // then acct_name is null on each entry.
                foreach (var read in user_list_reads)
                {
                    read();
                }
            });

            begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1557;
    }

    public class Recv_MC_QuickMatchResultNtf
    {
        
        public class Struct_user_list
        {
            public uint team;
            public ulong acct_id;
            public uint score;
        } // Struct_user_list
        public uint win_team;
        public const uint user_list__constrain_max_size = 32;

        public Struct_user_list[] user_list;
        public uint free_crown_box_meter;
        public int accquired_gold;
        public int accquired_ruby;
        public int accquired_honor;
        public int accquired_exp;
        public int changed_ladder_pt;
        public uint new_ladder_pt;
        public uint new_arena_tier;
        public int box_slot;
        public uint box_type;
        public uint box_arena_tier;
        
        public class Struct_accquired_item_list
        {
            public ulong item_id;
            public ulong bound_to_char_id;
            public uint item_index;
            public uint amount;
            public uint item_level;
            public uint item_exp;
        } // Struct_accquired_item_list
        public const uint accquired_item_list__constrain_max_size = 10;

        public Struct_accquired_item_list[] accquired_item_list;

    public static string GetPacketName() { return "MC_QUICK_MATCH_RESULT_NTF"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The header is win_team (4 bytes), the user list count and offset (10 bytes), eleven
        /// 4-byte fields (44 bytes), then the item count and offset (10 bytes), 68 bytes in all.
        /// Both lists are read after it.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            long begin_offset = 0;
            win_team = reader.ReadUInt32(); // Read UInt32
            var user_list_count = reader.ReadUInt16();
            long user_list_offset = (long)reader.ReadUInt64();
            user_list = new Struct_user_list[user_list_count];
            // This closure is queued in the middle of the header but runs only after the whole
            // header is read. The fields that follow are therefore read straight after the list
            // offset, at byte 14 onwards.
            reads.Add(()=>
            {
                stream.Position = begin_offset + user_list_offset;
                var user_list_reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
                for (var __i = 0; __i < user_list.Length; ++__i)
                {
                    user_list[__i] = new Struct_user_list();
                    var user_list_copy_i = __i;
                    user_list[user_list_copy_i].team = reader.ReadUInt32();
                    user_list[user_list_copy_i].acct_id = reader.ReadUInt64();
                    // Each user entry is 16 bytes: UInt32 team, UInt64 acct_id, UInt32 score.
                    user_list[user_list_copy_i].score = reader.ReadUInt32();
                }
                
                foreach (var read in user_list_reads)
                {
                    read();
                }
            });
            // Sequential header reading resumes here, because the user list closure has not run
            // yet.
            free_crown_box_meter = reader.ReadUInt32(); // Read UInt32
            accquired_gold = reader.ReadInt32(); // Read Int32
            accquired_ruby = reader.ReadInt32(); // Read Int32
            accquired_honor = reader.ReadInt32(); // Read Int32
            accquired_exp = reader.ReadInt32(); // Read Int32
            // The change is signed, so a loss of points reads as a negative value, while the
            // resulting point total is unsigned.
            changed_ladder_pt = reader.ReadInt32(); // Read Int32
            new_ladder_pt = reader.ReadUInt32(); // Read UInt32
            new_arena_tier = reader.ReadUInt32(); // Read UInt32
            box_slot = reader.ReadInt32(); // Read Int32
            box_type = reader.ReadUInt32(); // Read UInt32
            box_arena_tier = reader.ReadUInt32(); // Read UInt32
            // This is a second, separate count, and it is kept apart from user_list_count, which
            // belongs to user_list.
            var accquired_item_list_count = reader.ReadUInt16();
            long accquired_item_list_offset = (long)reader.ReadUInt64();
            accquired_item_list = new Struct_accquired_item_list[accquired_item_list_count];
            reads.Add(()=>
            {
                // With begin_offset at 68, an offset of 0 puts the first 32-byte item at byte 68.
                // The user list may occupy the same region only if its own offset places it
                // elsewhere, because each list seeks independently.
                stream.Position = begin_offset + accquired_item_list_offset;
                var item_reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
                for (var __i = 0; __i < accquired_item_list.Length; ++__i)
                {
                    accquired_item_list[__i] = new Struct_accquired_item_list();
                    var accquired_item_list_copy_i = __i;
                    accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
                    accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
                    accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
                }
                
                foreach (var read in item_reads)
                {
                    read();
                }
            });

            begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1558;
    }

    public class Recv_MC_StartACharMissionRes
    {
        public uint result;
        public uint mission_index;
        public System.DateTime time_to_max_ap;
        public ulong mission_expiration;
        public uint monster_count;
        public const uint monster_code__constrain_max_size = 50;

        /// <summary>
        /// There are ten slots no matter how many entries are used. Read fills each one through a
        /// queued string read.
        /// </summary>
        public string[] monster_code = new string[10];
        public uint[] monster_life = new uint[10];

    public static string GetPacketName() { return "MC_START_ACHAR_MISSION_RES"; }
    public virtual System.UInt16 _Type { get { return Type; } }
    public virtual string _Name { get { return GetPacketName(); } }
        /// <summary>
        /// The header is result and mission_index (8 bytes), the time (8 bytes), expiration (8
        /// bytes), monster_count (4 bytes), ten string offsets (80 bytes) and ten UInt32 lives (40
        /// bytes), 148 bytes in all. The ten codes are then read starting from byte 148.
        /// </summary>
        public void Read(byte[] data, int size)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream( data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader( stream);
            var reads = new System.Collections.Generic.List<cl_ms.Util.runLater>();
            
            long begin_offset = 0;
            result = reader.ReadUInt32(); // Read UInt32
            mission_index = reader.ReadUInt32(); // Read UInt32
            time_to_max_ap = System.DateTime.FromFileTime(0); // Read DateTime
            try { time_to_max_ap = System.DateTime.FromFileTime(reader.ReadInt64()); } catch (System.Exception) { }
            // This 8-byte value is kept as a raw UInt64, unlike time_to_max_ap above, which is
            // converted as a file time.
            mission_expiration = reader.ReadUInt64(); // Read UInt64
            monster_count = reader.ReadUInt32(); // Read UInt32
            // The loop always reads ten offsets and queues ten string reads, independent of
            // monster_count.
            for (int __i = 0; __i < 10; ++__i)
            {
                long monster_code_offset = (long)reader.ReadUInt64();
                // The copy gives each closure its own index. Capturing __i would make every
                // closure see 10 after the loop and write out of range.
                var copy_i = __i;
                reads.Add(()=>
                {
                    // Each code is read from the header end plus its own offset. Example: an
                    // offset of 0 reads a string at byte 148.
                    stream.Position = begin_offset + monster_code_offset;
                    monster_code[copy_i] = Util.ReadCString(reader);
                });
            }
            // The ten lives follow the ten offsets inline and are read now, not deferred.
            monster_life = new uint[10];
            for (int __i = 0; __i < 10; ++__i)
            {
                monster_life[__i] = reader.ReadUInt32();
            }

            // Here the position is 148, the end of the fixed header. This value must be assigned
            // before the queued string reads run, because each of them adds its offset to it.
            begin_offset = stream.Position;
            foreach (var read in reads)
            {
                read();
            }
            
        }
        public static System.UInt16 Type = 1559;
    }
}
