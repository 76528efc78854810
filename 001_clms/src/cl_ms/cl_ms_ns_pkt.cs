/*
 * Serializes client requests into byte arrays for sending. Each class holds one request's fields,
 * reports a numeric packet id and a name string, and builds its payload in GetBytes. GetBytes
 * writes fixed-size fields in declaration order into a header stream; for each string or byte
 * array it writes an 8-byte offset into a separate optional stream, plus a 2-byte length before
 * the offset for byte arrays, and puts the content there. The optional stream is appended after
 * the header only when it holds bytes. Defining TRACE keeps the Trace.Assert size checks compiled
 * in, and GetBytes replaces null strings and arrays on the instance with empty ones before
 * writing.
 */
#define TRACE

namespace cl_ms {
    /// <summary>
    /// Request carrying a character id, the opponent's remaining life and a variable-length battle
    /// log. The log is the only field that goes into the optional area.
    /// </summary>
    public class Send_CM_ResolveAAssassinReq : ISend
    {
        public ulong char_id;
        public uint opponent_life_at_arena_end;
        /// <summary>
        /// Upper bound on battle_log length in bytes, checked only by the Trace.Assert in GetBytes.
        /// It also stays well inside the range of the ushort length prefix.
        /// </summary>
        public const uint battle_log__constrain_max_size = 512;
        /// <summary>
        /// Raw log bytes copied into the optional area unchanged. A null value is replaced on this
        /// instance with an empty array the first time GetBytes runs.
        /// </summary>
        public byte[] battle_log;
        /// <summary>
        /// Static so the name can be read without an instance; _Name returns this same string for
        /// an existing object.
        /// </summary>
        public static string GetPacketName()
        {
            return "CM_RESOLVE_AASSASSIN_REQ";
        }
        /// <summary>
        /// Returns the shared static Type, so every instance reports the same id, and assigning
        /// Type changes it for all of them.
        /// </summary>
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        /// <summary>
        /// Same value as _Type, exposed as a method.
        /// </summary>
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header layout: char_id (8 bytes), opponent life (4), log length (2), log offset (8), 22
        /// bytes in all, then the log. With a 100-byte log the result is 22 + 100 = 122 bytes.
        /// BinaryWriter writes each number little-endian.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            // Two streams: ms_data takes the fixed header and ms_opt collects variable-length
            // content. Offsets written into the header are positions inside ms_opt.
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            // Running size of the optional area, written into the header as each variable field's
            // offset before that field's bytes are added.
            int opt_offset = 0;
            bw_data.Write(char_id);
            bw_data.Write(opponent_life_at_arena_end);
            // Writes back to the field, so calling GetBytes changes the object when battle_log was
            // null.
            if (battle_log == null) battle_log = new byte[0];
            // The limit is in bytes because battle_log is a byte array. The check runs only as a
            // trace assertion; nothing else here rejects a larger log.
            System.Diagnostics.Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
            // The cast keeps only the low 16 bits of the length; the 512-byte limit keeps that
            // value exact.
            bw_data.Write((ushort)battle_log.Length);
            // opt_offset is still 0 here, so the log always starts at offset 0 of the optional
            // area.
            bw_data.Write((ulong)opt_offset);
            // The log goes only into the optional stream; the header holds just its length and
            // offset.
            bw_opt.Write(battle_log);
            // After this, opt_offset holds the optional area's total size. With an empty log it
            // stays 0 and nothing is appended, so the packet is 22 bytes.
            opt_offset += battle_log.Length;
            // The optional area follows the header directly, so a reader finds the log at header
            // size plus its offset, here 22 + 0.
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveAAssassinReq()
        {
        }

        /// <summary>
        /// Numeric packet id returned by _Type and GetPacketId. It is a public static field that
        /// can be assigned.
        /// </summary>
        public static ushort Type = 1041;
    }

    /// <summary>
    /// Fixed-size request naming a skill item, a target character and one of that character's skill
    /// slots. It has no variable fields, so the optional area stays empty.
    /// </summary>
    public class Send_CM_SocketASkillReq : ISend
    {
        public ulong skill_item_id;
        public ulong target_char_id;
        public uint target_char_skill_slot;
        public static string GetPacketName()
        {
            return "CM_SOCKET_ASKILL_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 20 bytes: skill_item_id (8), target_char_id (8), target_char_skill_slot
        /// (4), in that order.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(skill_item_id);
            bw_data.Write(target_char_id);
            bw_data.Write(target_char_skill_slot);
            // opt_offset is never advanced in this method, so this branch does not run and only
            // the header is returned.
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_SocketASkillReq()
        {
        }

        /// <summary>
        /// Numeric id for this request, shared by all instances.
        /// </summary>
        public static ushort Type = 1042;
    }

    /// <summary>
    /// Fixed-size request with a destination item id, a force value and three cost amounts.
    /// </summary>
    public class Send_CM_EnchantASkillReq : ISend
    {
        public ulong dst_item_id;
        public uint force;
        public uint cost_gold;
        public uint cost_ruby;
        public uint cost_cards;
        public static string GetPacketName()
        {
            return "CM_ENCHANT_ASKILL_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 24 bytes: dst_item_id (8) followed by force, cost_gold, cost_ruby and
        /// cost_cards (4 each). The write order sets the wire order, so reordering these calls
        /// changes the format.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(dst_item_id);
            bw_data.Write(force);
            bw_data.Write(cost_gold);
            bw_data.Write(cost_ruby);
            bw_data.Write(cost_cards);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_EnchantASkillReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1043;
    }

    /// <summary>
    /// Fixed-size request with a match id, a force value and gold and ruby costs.
    /// </summary>
    public class Send_CM_StartAsyncMatchReq : ISend
    {
        public ulong match_id;
        public uint force;
        public uint cost_gold;
        public uint cost_ruby;
        public static string GetPacketName()
        {
            return "CM_START_ASYNC_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 20 bytes: match_id (8) then force, cost_gold and cost_ruby (4 each).
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(match_id);
            bw_data.Write(force);
            bw_data.Write(cost_gold);
            bw_data.Write(cost_ruby);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_StartAsyncMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1044;
    }

    /// <summary>
    /// Same layout as the assassin resolve request but without a character id: opponent life, then
    /// a battle log in the optional area.
    /// </summary>
    public class Send_CM_ResolveAsyncMatchReq : ISend
    {
        public uint opponent_life_at_arena_end;
        /// <summary>
        /// Byte limit on battle_log, enforced only by the trace assertion in GetBytes.
        /// </summary>
        public const uint battle_log__constrain_max_size = 512;
        public byte[] battle_log;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_ASYNC_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header is 14 bytes: life (4), log length (2), log offset (8). An empty or null log gives
        /// exactly 14 bytes; a 512-byte log gives 14 + 512 = 526.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(opponent_life_at_arena_end);
            // Replaces a null log on the instance itself, so later reads of battle_log see an
            // empty array.
            if (battle_log == null) battle_log = new byte[0];
            System.Diagnostics.Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
            bw_data.Write((ushort)battle_log.Length);
            // Always 0, because the log is the first and only variable field.
            bw_data.Write((ulong)opt_offset);
            bw_opt.Write(battle_log);
            opt_offset += battle_log.Length;
            // Skipped for an empty log, so no optional bytes are added.
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveAsyncMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1045;
    }

    /// <summary>
    /// Request with no fields; only its id and name identify it.
    /// </summary>
    public class Send_CM_CheckTourneyReq : ISend
    {
        public static string GetPacketName()
        {
            return "CM_CHECK_TOURNEY_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Nothing is written to either stream, so this returns a zero-length array.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_CheckTourneyReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1046;
    }

    /// <summary>
    /// Fixed-size request with a tourney type, a force value and gold and ruby costs.
    /// </summary>
    public class Send_CM_StartTourneyReq : ISend
    {
        public uint tourney_type;
        public uint force;
        public uint cost_gold;
        public uint cost_ruby;
        public static string GetPacketName()
        {
            return "CM_START_TOURNEY_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 16 bytes: four 4-byte unsigned values in the order written below.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(tourney_type);
            bw_data.Write(force);
            bw_data.Write(cost_gold);
            bw_data.Write(cost_ruby);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_StartTourneyReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1047;
    }

    /// <summary>
    /// Request with no fields; GetBytes returns an empty payload.
    /// </summary>
    public class Send_CM_StartTourneyMatchReq : ISend
    {
        public static string GetPacketName()
        {
            return "CM_START_TOURNEY_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Both streams stay empty, so the result is a zero-length array.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_StartTourneyMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1048;
    }

    /// <summary>
    /// Same layout as the async-match resolve request: opponent life, log length, log offset, then
    /// the log bytes.
    /// </summary>
    public class Send_CM_ResolveTourneyMatchReq : ISend
    {
        public uint opponent_life_at_arena_end;
        /// <summary>
        /// Byte limit on battle_log, checked only by the trace assertion.
        /// </summary>
        public const uint battle_log__constrain_max_size = 512;
        public byte[] battle_log;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_TOURNEY_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// For a 40-byte log the output is the 14-byte header (life 4, length 2, offset 8) plus 40
        /// log bytes, 54 in all.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(opponent_life_at_arena_end);
            // Swaps a null log for an empty one on the instance before its length is read.
            if (battle_log == null) battle_log = new byte[0];
            System.Diagnostics.Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
            bw_data.Write((ushort)battle_log.Length);
            // Offset 0, since the optional area holds only this log.
            bw_data.Write((ulong)opt_offset);
            bw_opt.Write(battle_log);
            opt_offset += battle_log.Length;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveTourneyMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1049;
    }

    /// <summary>
    /// Request holding a single force value.
    /// </summary>
    public class Send_CM_ResolveTourneyReq : ISend
    {
        public uint force;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_TOURNEY_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 4 bytes: force as an unsigned 32-bit value.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(force);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveTourneyReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1050;
    }

    /// <summary>
    /// Fixed-size request with room type, game type and map id.
    /// </summary>
    public class Send_CM_QueueQuickMatchReq : ISend
    {
        public uint room_type;
        public uint game_type;
        public uint map_id;
        public static string GetPacketName()
        {
            return "CM_QUEUE_QUICK_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 12 bytes: room_type, game_type and map_id, 4 bytes each.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(room_type);
            bw_data.Write(game_type);
            bw_data.Write(map_id);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_QueueQuickMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1051;
    }

    /// <summary>
    /// Request with no fields; GetBytes returns a zero-length array.
    /// </summary>
    public class Send_CM_CancelQuickMatchReq : ISend
    {
        public static string GetPacketName()
        {
            return "CM_CANCEL_QUICK_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// No writes happen, so both streams stay empty.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_CancelQuickMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1052;
    }

    /// <summary>
    /// Fixed-size request naming a character and a mission index.
    /// </summary>
    public class Send_CM_StartACharMissionReq : ISend
    {
        public ulong char_id;
        public uint mission_index;
        public static string GetPacketName()
        {
            return "CM_START_ACHAR_MISSION_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 12 bytes: char_id (8) then mission_index (4).
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(char_id);
            bw_data.Write(mission_index);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_StartACharMissionReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1053;
    }

    /// <summary>
    /// Request with a character id, a mission index, exactly ten monster life values and a battle
    /// log in the optional area.
    /// </summary>
    public class Send_CM_ResolveACharMissionReq : ISend
    {
        public ulong char_id;
        public uint mission_index;
        /// <summary>
        /// Must hold exactly 10 entries when GetBytes runs. The initializer gives that length, but
        /// the field is public and can be replaced.
        /// </summary>
        public uint[] monster_life_at_mission_end = new uint[10];
        /// <summary>
        /// Byte limit on battle_log, checked only by the trace assertion.
        /// </summary>
        public const uint battle_log__constrain_max_size = 512;
        public byte[] battle_log;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_ACHAR_MISSION_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header is 62 bytes: char_id (8), mission_index (4), ten life values (40), log length
        /// (2), log offset (8). A 30-byte log gives 62 + 30 = 92 bytes.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(char_id);
            bw_data.Write(mission_index);
            // The loop below reads indexes 0 to 9. A longer array only has its first 10 entries
            // written, and a shorter one throws an index exception in the loop.
            System.Diagnostics.Trace.Assert(monster_life_at_mission_end.Length == 10);
            // Each value takes 4 bytes, so the array fills a fixed 40-byte block; no count is
            // written because the size is fixed.
            for (int i = 0; i < 10; i++)
            {
                bw_data.Write(monster_life_at_mission_end[i]);
            }
            // Null log becomes an empty array on the instance, giving a zero length and no
            // optional bytes.
            if (battle_log == null) battle_log = new byte[0];
            System.Diagnostics.Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
            bw_data.Write((ushort)battle_log.Length);
            // Always 0 here, because the log is the first variable field.
            bw_data.Write((ulong)opt_offset);
            bw_opt.Write(battle_log);
            opt_offset += battle_log.Length;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveACharMissionReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1054;
    }

    /// <summary>
    /// Request with no fields; only the id and name identify it.
    /// </summary>
    public class Send_CM_ListBoxReq : ISend
    {
        public static string GetPacketName()
        {
            return "CM_LIST_BOX_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Returns a zero-length array, since nothing is written.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ListBoxReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1055;
    }

    /// <summary>
    /// Fixed-size request with a signed box slot, a force value and ruby and gold costs.
    /// </summary>
    public class Send_CM_UnlockBoxReq : ISend
    {
        /// <summary>
        /// Signed 32-bit, written as 4 bytes in two's complement, so a negative slot goes out
        /// unchanged.
        /// </summary>
        public int box_slot;
        public uint force;
        public uint cost_ruby;
        public uint cost_gold;
        public static string GetPacketName()
        {
            return "CM_UNLOCK_BOX_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 16 bytes. Ruby is written before gold here, the reverse of the other
        /// cost-bearing requests, and that order is part of the format.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(box_slot);
            bw_data.Write(force);
            bw_data.Write(cost_ruby);
            bw_data.Write(cost_gold);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_UnlockBoxReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1056;
    }

    /// <summary>
    /// Request holding only a signed box slot.
    /// </summary>
    public class Send_CM_ResolveBoxReq : ISend
    {
        public int box_slot;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_BOX_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 4 bytes: box_slot as a signed 32-bit value.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(box_slot);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveBoxReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1057;
    }

    /// <summary>
    /// Request holding a starting mail id.
    /// </summary>
    public class Send_CM_ListMailReq : ISend
    {
        public ulong start_mail_id;
        public static string GetPacketName()
        {
            return "CM_LIST_MAIL_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 8 bytes: start_mail_id as an unsigned 64-bit value.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(start_mail_id);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ListMailReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1060;
    }

    /// <summary>
    /// Request naming one mail and carrying a delete_mail value.
    /// </summary>
    public class Send_CM_ResolveAMailReq : ISend
    {
        public ulong mail_id;
        public uint delete_mail;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_AMAIL_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 12 bytes: mail_id (8) then delete_mail (4).
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(mail_id);
            bw_data.Write(delete_mail);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveAMailReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1061;
    }

    /// <summary>
    /// Request with purchase type, product index, force and cash cost, plus a receiver account name
    /// sent as a zero-terminated string in the optional area.
    /// </summary>
    public class Send_CM_IssueAPurchaseReq : ISend
    {
        public uint iap_type;
        public uint product_index;
        public uint force;
        public uint cost_cash;
        /// <summary>
        /// Limit on receiver_acct_name in characters, because the assertion checks string Length
        /// and not the encoded byte count.
        /// </summary>
        public const uint receiver_acct_name__constrain_max_size = 100;
        public string receiver_acct_name;
        public static string GetPacketName()
        {
            return "CM_ISSUE_APURCHASE_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header is 24 bytes: four 4-byte values and the name's 8-byte offset. If Util.MBCS turns
        /// the name into 3 bytes, the optional area is 3 + 1 = 4 bytes and the packet 28; an empty
        /// name still adds the terminator, giving 25.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(iap_type);
            bw_data.Write(product_index);
            bw_data.Write(force);
            bw_data.Write(cost_cash);
            // Writes back to the field, so a null name becomes "" on the instance.
            if (receiver_acct_name == null) receiver_acct_name = "";
            System.Diagnostics.Trace.Assert(receiver_acct_name.Length <= receiver_acct_name__constrain_max_size);
            // Strings carry no length in the header; the reader finds the end by the zero byte
            // written after the content.
            bw_data.Write((ulong)opt_offset);
            // Util.MBCS converts the string to bytes. The byte count can differ from the character
            // count that the assertion checked.
            byte[] receiver_acct_name_bytes = Util.MBCS.GetBytes(receiver_acct_name);
            bw_opt.Write(receiver_acct_name_bytes);
            bw_opt.Write((byte)0);
            // The +1 counts the terminator, so opt_offset is at least 1 and the optional area is
            // always appended.
            opt_offset += receiver_acct_name_bytes.Length + 1;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_IssueAPurchaseReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1062;
    }

    /// <summary>
    /// Request with a purchase type, five zero-terminated strings in the optional area and one
    /// 64-bit date value kept in the header between them.
    /// </summary>
    public class Send_CM_ResolveAPurchaseReq : ISend
    {
        public uint iap_type;
        /// <summary>
        /// Character limits for the strings follow; each is checked only by a trace assertion on
        /// string Length.
        /// </summary>
        public const uint tid__constrain_max_size = 512;
        public string tid;
        public const uint bill_product_id__constrain_max_size = 100;
        public string bill_product_id;
        /// <summary>
        /// Written inline in the header as 8 bytes, between the offsets of bill_product_id and
        /// opt1_txid.
        /// </summary>
        public ulong opt0_purchase_date;
        public const uint opt1_txid__constrain_max_size = 100;
        public string opt1_txid;
        public const uint opt1_signdata__constrain_max_size = 5120;
        public string opt1_signdata;
        public const uint opt2_purchase_token__constrain_max_size = 1000;
        public string opt2_purchase_token;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_APURCHASE_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header is 52 bytes: iap_type (4), two offsets (16), opt0_purchase_date (8), three
        /// offsets (24). With all strings empty the offsets are 0, 1, 2, 3, 4, the optional area is
        /// five zero bytes and the packet is 57 bytes.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(iap_type);
            // Each string is null-checked, asserted and written in turn; the sequence is the same
            // for all five.
            if (tid == null) tid = "";
            System.Diagnostics.Trace.Assert(tid.Length <= tid__constrain_max_size);
            // The offset is written before opt_offset advances, so it points at the start of this
            // string's bytes.
            bw_data.Write((ulong)opt_offset);
            byte[] tid_bytes = Util.MBCS.GetBytes(tid);
            bw_opt.Write(tid_bytes);
            bw_opt.Write((byte)0);
            opt_offset += tid_bytes.Length + 1;
            if (bill_product_id == null) bill_product_id = "";
            System.Diagnostics.Trace.Assert(bill_product_id.Length <= bill_product_id__constrain_max_size);
            // Points just past tid's terminator. For a 10-byte tid this offset is 11.
            bw_data.Write((ulong)opt_offset);
            byte[] bill_product_id_bytes = Util.MBCS.GetBytes(bill_product_id);
            bw_opt.Write(bill_product_id_bytes);
            bw_opt.Write((byte)0);
            // Continuing the example, a 5-byte bill_product_id moves opt_offset from 11 to 17.
            opt_offset += bill_product_id_bytes.Length + 1;
            // The date goes straight into the header, so the string offsets do not move here.
            bw_data.Write(opt0_purchase_date);
            if (opt1_txid == null) opt1_txid = "";
            System.Diagnostics.Trace.Assert(opt1_txid.Length <= opt1_txid__constrain_max_size);
            // Receives the running total, 17 in the example above.
            bw_data.Write((ulong)opt_offset);
            byte[] opt1_txid_bytes = Util.MBCS.GetBytes(opt1_txid);
            bw_opt.Write(opt1_txid_bytes);
            bw_opt.Write((byte)0);
            opt_offset += opt1_txid_bytes.Length + 1;
            if (opt1_signdata == null) opt1_signdata = "";
            System.Diagnostics.Trace.Assert(opt1_signdata.Length <= opt1_signdata__constrain_max_size);
            // Each offset equals the sum of all earlier strings' byte lengths plus one terminator
            // each.
            bw_data.Write((ulong)opt_offset);
            byte[] opt1_signdata_bytes = Util.MBCS.GetBytes(opt1_signdata);
            bw_opt.Write(opt1_signdata_bytes);
            bw_opt.Write((byte)0);
            opt_offset += opt1_signdata_bytes.Length + 1;
            // Last string. Its terminator completes the optional area that is appended below.
            if (opt2_purchase_token == null) opt2_purchase_token = "";
            System.Diagnostics.Trace.Assert(opt2_purchase_token.Length <= opt2_purchase_token__constrain_max_size);
            bw_data.Write((ulong)opt_offset);
            byte[] opt2_purchase_token_bytes = Util.MBCS.GetBytes(opt2_purchase_token);
            bw_opt.Write(opt2_purchase_token_bytes);
            bw_opt.Write((byte)0);
            // opt_offset is now at least 5, one terminator per string, so the optional area is
            // always appended.
            opt_offset += opt2_purchase_token_bytes.Length + 1;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveAPurchaseReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1063;
    }

    /// <summary>
    /// Request carrying a single token string, sent as a zero-terminated string in the optional
    /// area.
    /// </summary>
    public class Send_CM_RegisterPushReq : ISend
    {
        /// <summary>
        /// Limit in characters, checked against string Length by the trace assertion only.
        /// </summary>
        public const uint iid_token__constrain_max_size = 512;
        public string iid_token;
        public static string GetPacketName()
        {
            return "CM_REGISTER_PUSH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Header is just the 8-byte offset, always 0. A token that encodes to 20 bytes gives 8 +
        /// 20 + 1 = 29 bytes; an empty or null token gives 9.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            // Replaces a null token on the instance with "".
            if (iid_token == null) iid_token = "";
            System.Diagnostics.Trace.Assert(iid_token.Length <= iid_token__constrain_max_size);
            bw_data.Write((ulong)opt_offset);
            byte[] iid_token_bytes = Util.MBCS.GetBytes(iid_token);
            bw_opt.Write(iid_token_bytes);
            bw_opt.Write((byte)0);
            // Counts the token bytes plus the zero terminator, so the optional area is never empty
            // here.
            opt_offset += iid_token_bytes.Length + 1;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_RegisterPushReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1064;
    }

    /// <summary>
    /// Request with no fields; GetBytes returns a zero-length array.
    /// </summary>
    public class Send_CM_CheckRewardReq : ISend
    {
        public static string GetPacketName()
        {
            return "CM_CHECK_REWARD_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Both streams stay empty, so the result has no bytes.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_CheckRewardReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1065;
    }

    /// <summary>
    /// Request holding a single attendance day value.
    /// </summary>
    public class Send_CM_ResolveSumAttendanceReq : ISend
    {
        public uint attendance_day;
        public static string GetPacketName()
        {
            return "CM_RESOLVE_SUM_ATTENDANCE_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 4 bytes: attendance_day as an unsigned 32-bit value.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(attendance_day);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ResolveSumAttendanceReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1066;
    }

    /// <summary>
    /// Request holding a starting match id.
    /// </summary>
    public class Send_CM_ListHistoryAsyncMatchReq : ISend
    {
        public ulong start_match_id;
        public static string GetPacketName()
        {
            return "CM_LIST_HISTORY_ASYNC_MATCH_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 8 bytes: start_match_id as an unsigned 64-bit value.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(start_match_id);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ListHistoryAsyncMatchReq()
        {
        }

        /// <summary>
        /// Numeric id for this request.
        /// </summary>
        public static ushort Type = 1067;
    }

    /// <summary>
    /// Request holding a starting tourney id.
    /// </summary>
    public class Send_CM_ListHistoryTourneyReq : ISend
    {
        public ulong start_tourney_id;
        public static string GetPacketName()
        {
            return "CM_LIST_HISTORY_TOURNEY_REQ";
        }
        public virtual ushort _Type
        {
            get
            {
                return Type;
            }
        }
        public virtual string _Name
        {
            get
            {
                return GetPacketName();
            }
        }
        public virtual ushort GetPacketId()
        {
            return _Type;
        }
        /// <summary>
        /// Output is always 8 bytes: start_tourney_id as an unsigned 64-bit value, with nothing in
        /// the optional area.
        /// </summary>
        public virtual byte[] GetBytes()
        {
            System.IO.MemoryStream ms_data = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_data = new System.IO.BinaryWriter(ms_data);
            System.IO.MemoryStream ms_opt = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw_opt = new System.IO.BinaryWriter(ms_opt);
            int opt_offset = 0;
            bw_data.Write(start_tourney_id);
            if (opt_offset > 0)
            {
                bw_data.Write(ms_opt.ToArray());
            }
            return ms_data.ToArray();
        }

        public Send_CM_ListHistoryTourneyReq()
        {
        }

        /// <summary>
        /// Numeric id for this request, the last in this group.
        /// </summary>
        public static ushort Type = 1068;
    }
}
