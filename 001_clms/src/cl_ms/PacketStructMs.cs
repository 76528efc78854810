/*
 * Builds the byte payloads for a block of client-to-server requests, one class per request, each
 * implementing ISend. Each class pairs a static ushort Type, numbered consecutively from 1014 to
 * 1040, with a fixed name string. The virtual _Type, _Name and GetPacketId members forward to
 * those statics, so a caller holding only an ISend reference can still read the id and name.
 * GetBytes writes the public fields in declaration order with BinaryWriter, little-endian and
 * unpadded, into a fixed section. A string or byte-array field puts only its length and/or an
 * offset there; its bytes go to a second stream that is appended after the fixed section. The
 * caller fills the fields and then calls GetBytes, and the returned bytes never contain the packet
 * id.
 */
using System.IO;
using System.Diagnostics;

namespace cl_ms
{
/// <summary>
/// Request carrying one target item id, four material slots with counts, a cost-check flag and two
/// cost amounts. Every field is fixed-size, so the payload length does not depend on the field
/// values.
/// </summary>
public class Send_CM_EvolveAItemReq : ISend
{
	public ulong dst_item_id = 0; // item info record id

	/// <summary>
	/// GetBytes writes exactly four entries. A shorter array fails the assertion and then indexes
	/// out of range, and entries past the fourth are never sent.
	/// </summary>
	public ulong[] src_mat_item_id = new ulong[4]; // src material item info id. set 0 if not need.

	/// <summary>
	/// Paired by index with src_mat_item_id, so slot 2's count belongs to slot 2's id; it must also
	/// keep exactly four entries.
	/// </summary>
	public uint[] src_mat_item_count = new uint[4]; // src material item count.

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	/// <summary>
	/// The id a sender reads through _Type or GetPacketId; it is kept apart from the payload bytes
	/// that GetBytes returns.
	/// </summary>
	public static ushort Type = 1014;
	/// <summary>
	/// Static, so the name can be looked up from the type alone without building an instance.
	/// </summary>
	public static string GetPacketName()
	{
		return "CM_EVOLVE_AITEM_REQ";
	}
	/// <summary>
	/// Instance access to the static Type, which lets code that only holds an ISend read the id.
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
	/// Returns whatever _Type yields, so a subclass that overrides _Type changes this result too.
	/// </summary>
	public virtual ushort GetPacketId()
	{
		return _Type;
	}
	/// <summary>
	/// Serializes into 68 bytes: dst_item_id takes 8, four ulong ids take 32, four uint counts take
	/// 16, and force, cost_gold and cost_ruby take 4 each, for 8 + 32 + 16 + 12 = 68.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		// Second buffer for variable-length fields. This request declares none, so nothing is
		// written to it and var_data_offset stays at zero.
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.dst_item_id);
		// Checks the array length before the fixed four-step loop, because the loop bound does not
		// follow the array length.
		Trace.Assert(src_mat_item_id.Length == 4);
		// All four ids are written before any count, so on the wire the counts follow the ids as a
		// block rather than being interleaved with them.
		for(int write_array_count = 0; write_array_count < 4; ++write_array_count)
		{
			stream_writer.Write(src_mat_item_id[write_array_count]);
		}
		Trace.Assert(src_mat_item_count.Length == 4);
		for(int write_array_count = 0; write_array_count < 4; ++write_array_count)
		{
			stream_writer.Write(src_mat_item_count[write_array_count]);
		}
		// The flag and both costs come after the arrays, at byte offsets 56, 60 and 64 of the
		// payload.
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		// The variable-length block is appended only if some field advanced the offset; here
		// nothing did, so the result is just the fixed section.
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		// ToArray copies the stream contents, so the returned array does not depend on the stream
		// after this call.
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Paging request for product listings; both fields are fixed 4-byte values.
/// </summary>
public class Send_CM_Sys_ListProductReq : ISend
{
	public uint start_product_index = 0; // 开始下标

	/// <summary>
	/// A plain uint; this class does not check the value against the shop kinds named in the field
	/// comment, so any number is sent as given.
	/// </summary>
	public uint shop_index = 0; // shop index for product, 0: normal shop, 1: system shop,

	public static ushort Type = 1015;
	public static string GetPacketName()
	{
		return "CM_SYS_LIST_PRODUCT_REQ";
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
	/// Produces 8 bytes: start_product_index at offset 0 and shop_index at offset 4.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.start_product_index);
		stream_writer.Write(this.shop_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Purchase request and the only class here with a string field, so it shows the string layout: an
/// 8-byte offset in the fixed part, with the encoded text and a zero terminator appended after it.
/// </summary>
public class Send_CM_BuyAProductReq : ISend
{
	public uint product_index = 0; // 下标

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_cash = 0; // cost

	public uint cost_gold = 0; // cost

	public uint cost_ruby = 0; // cost

	public uint cost_honor = 0; // cost

	/// <summary>
	/// Upper limit for receiver_acct_name, checked against the string's Length, that is its count
	/// of .NET characters, before encoding.
	/// </summary>
	public const uint receiver_acct_name__constrain_max_size = 100;
	/// <summary>
	/// Null is accepted. GetBytes replaces it with an empty string and stores that back into this
	/// field.
	/// </summary>
	public string receiver_acct_name = null; // can be empty, will append to mail

	/// <summary>
	/// Serialized after the string's offset slot, so it sits at fixed-section bytes 32 to 35 and
	/// not after the product and cost fields.
	/// </summary>
	public uint use_ticket = 0; // 0: not use ticket; 1: use ticket if exist

	public static ushort Type = 1016;
	public static string GetPacketName()
	{
		return "CM_BUY_APRODUCT_REQ";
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
	/// Fixed section is 36 bytes: six uints (24), the ulong offset (8) and use_ticket (4). The
	/// encoded name and one terminator byte follow; a name that encodes to 5 bytes gives 36 + 5 + 1
	/// = 42 bytes in all.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.product_index);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_cash);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		stream_writer.Write(this.cost_honor);
		// Null is normalized before the length assertion and the encoding step, both of which need
		// a string instance. The object keeps the empty string after this call.
		if(receiver_acct_name == null)
		{
			receiver_acct_name = "";
		}
		// The length limit is asserted before any string bytes are produced.
		Trace.Assert(receiver_acct_name.Length <= receiver_acct_name__constrain_max_size);
		// Writes the string's start position inside the appended variable block. The name is the
		// first variable field, so this is 0, stored in 8 bytes at fixed-section offset 24.
		stream_writer.Write((ulong)var_data_offset);
		// 写入string.
		byte[] write_buf_for_receiver_acct_name = Util.MBCS.GetBytes(receiver_acct_name);
		// The encoded bytes go to the side stream, not the fixed stream, so the fixed layout stays
		// 36 bytes whatever the name length.
		var_len_data_writer.Write(write_buf_for_receiver_acct_name);
		// No length is written for strings, so the reader has to rely on this zero byte to find
		// where the name ends.
		var_len_data_writer.Write((byte)0); // 结尾处需要结束符.
		// Advances past the text and its terminator so that a later variable field would get the
		// next start position. With 5 encoded bytes the offset becomes 6.
		var_data_offset += write_buf_for_receiver_acct_name.Length + 1; // 下一次写入时的偏移.
		// Written to the fixed stream after the string bytes went to the side stream, so it still
		// lands directly after the offset slot.
		stream_writer.Write(this.use_ticket);
		// Here the terminator alone makes var_data_offset at least 1, so this branch always runs
		// and the name block is always appended, even for an empty name.
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Inventory-extension request holding only the cost-check flag and a ruby cost.
/// </summary>
public class Send_CM_ExtendInventoryReq : ISend
{
	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1017;
	public static string GetPacketName()
	{
		return "CM_EXTEND_INVENTORY_REQ";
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
	/// Produces 8 bytes: force at offset 0 and cost_ruby at offset 4.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Mission paging request for one character, with an 8-byte character id followed by a 4-byte start
/// index.
/// </summary>
public class Send_CM_ListMissionReq : ISend
{
	public ulong char_id = 0; // 角色INFO id

	public uint start_mission_index = 0; // 开始下标

	public static ushort Type = 1018;
	public static string GetPacketName()
	{
		return "CM_LIST_MISSION_REQ";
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
	/// Produces 12 bytes. char_id comes first because a ulong is written as 8 bytes and no
	/// alignment padding is inserted before the uint that follows.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.char_id);
		stream_writer.Write(this.start_mission_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Single-field request naming the mission to start by its index.
/// </summary>
public class Send_CM_StartAMissionReq : ISend
{
	public uint mission_index = 0; // 下标

	public static ushort Type = 1019;
	public static string GetPacketName()
	{
		return "CM_START_AMISSION_REQ";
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
	/// Produces 4 bytes, just mission_index.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.mission_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Mission-result request with a fixed array of monster life values and a variable-length battle
/// log.
/// </summary>
public class Send_CM_ResolveAMissionReq : ISend
{
	public uint mission_index = 0; // 下标

	/// <summary>
	/// GetBytes writes exactly ten uints, so the array must keep length 10; a shorter array fails
	/// the assertion and then indexes out of range.
	/// </summary>
	public uint[] monster_life_at_mission_end = new uint[10]; // 10个怪物最终血量(矮子里拔大个, 最高血量那么多, 血量19表示未出现, 血量101: 表示没打到)

	/// <summary>
	/// Cap of 512 bytes on battle_log. It also keeps the (ushort) length cast lossless, since 512
	/// fits easily in 16 bits.
	/// </summary>
	public const uint battle_log__constrain_max_size = 512;
	/// <summary>
	/// Null is allowed. GetBytes swaps in an empty array and stores it back into this field.
	/// </summary>
	public byte[] battle_log = null; // 战斗log

	public static ushort Type = 1020;
	public static string GetPacketName()
	{
		return "CM_RESOLVE_AMISSION_REQ";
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
	/// Fixed section is 54 bytes: mission_index (4), ten life values (40), a ushort log length (2)
	/// and a ulong log offset (8). The raw log bytes follow, so a 100-byte log gives 154 bytes.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.mission_index);
		// The ten-step loop below does not read the array length, so this assertion is the only
		// check that the size matches.
		Trace.Assert(monster_life_at_mission_end.Length == 10);
		for(int write_array_count = 0; write_array_count < 10; ++write_array_count)
		{
			stream_writer.Write(monster_life_at_mission_end[write_array_count]);
		}
		// 写入binary变长数据.
		if(battle_log == null)
		{
		  // The empty array lets the length, offset and write steps below run unchanged when no
		  // log was set. The result is 2 bytes of zero length and 8 bytes of zero offset.
		  battle_log = new byte[0];
		}
		// Checked before the cast on the next line, which would silently truncate lengths above
		// 65535.
		Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
		// Unlike the string field above, binary data carries an explicit 2-byte length and no
		// terminator, because log bytes may contain zeros.
		stream_writer.Write((ushort)battle_log.Length);
		// Start of the log inside the appended block; as the only variable field it starts at 0.
		stream_writer.Write((ulong)var_data_offset);
		var_len_data_writer.Write(battle_log);
		// With an empty log the offset stays 0, so the condition below is false and nothing is
		// appended.
		var_data_offset += battle_log.Length; // 下一次写入时的偏移.
		// True only for a non-empty log. An empty log therefore yields exactly the 54-byte fixed
		// section.
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request choosing one treasure box for a mission, with cost-check flag and gold and ruby costs.
/// </summary>
public class Send_CM_ResolveMissionTreasureBoxReq : ISend
{
	public uint mission_index = 0; // 下标

	public uint select_treasure_box = 0; // 选定的宝箱

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1021;
	public static string GetPacketName()
	{
		return "CM_RESOLVE_MISSION_TREASURE_BOX_REQ";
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
	/// Produces 20 bytes, five uints in declaration order: mission_index, select_treasure_box,
	/// force, cost_gold, cost_ruby.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.mission_index);
		stream_writer.Write(this.select_treasure_box);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Arena search request made up only of the cost-check flag and two costs.
/// </summary>
public class Send_CM_SearchArenaReq : ISend
{
	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1022;
	public static string GetPacketName()
	{
		return "CM_SEARCH_ARENA_REQ";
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
	/// Produces 12 bytes: force, cost_gold and cost_ruby at offsets 0, 4 and 8.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Arena reset request holding the cost-check flag and a ruby cost.
/// </summary>
public class Send_CM_ResetArenaReq : ISend
{
	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1023;
	public static string GetPacketName()
	{
		return "CM_RESET_ARENA_REQ";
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
	/// Produces 8 bytes, force then cost_ruby.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Arena start request for one opponent id with gold and ruby costs; it has no force field, unlike
/// most neighbouring cost-bearing requests.
/// </summary>
public class Send_CM_StartAArenaReq : ISend
{
	public ulong arena_id = 0; // opponent arena id

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1024;
	public static string GetPacketName()
	{
		return "CM_START_AARENA_REQ";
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
	/// Produces 16 bytes: arena_id (8), then cost_gold and cost_ruby at offsets 8 and 12.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.arena_id);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Arena-result request with the opponent's remaining life and a variable-length battle log, laid
/// out like the mission result's log.
/// </summary>
public class Send_CM_ResolveAArenaReq : ISend
{
	public uint opponent_life_at_arena_end = 0; // 对手血量

	/// <summary>
	/// Same 512-byte cap as the mission result log, and likewise small enough for the ushort length
	/// field.
	/// </summary>
	public const uint battle_log__constrain_max_size = 512;
	public byte[] battle_log = null; // 战斗log

	public static ushort Type = 1025;
	public static string GetPacketName()
	{
		return "CM_RESOLVE_AARENA_REQ";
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
	/// Fixed section is 14 bytes: opponent life (4), log length (2) and log offset (8). The log
	/// bytes follow, so a 512-byte log gives 526 bytes.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.opponent_life_at_arena_end);
		// 写入binary变长数据.
		if(battle_log == null)
		{
		  // The null log becomes an empty array that is stored back in the field. The packet is
		  // then just the 14-byte fixed section with zero length and zero offset.
		  battle_log = new byte[0];
		}
		Trace.Assert(battle_log.Length <= battle_log__constrain_max_size);
		// Written before the offset, so the reader sees the 2-byte length at bytes 4 to 5 and the
		// 8-byte offset at bytes 6 to 13.
		stream_writer.Write((ushort)battle_log.Length);
		stream_writer.Write((ulong)var_data_offset);
		var_len_data_writer.Write(battle_log);
		// Stays 0 for an empty log, which skips the append below.
		var_data_offset += battle_log.Length; // 下一次写入时的偏移.
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// History paging request keyed by a single 8-byte start id.
/// </summary>
public class Send_CM_ListArenaHistoryReq : ISend
{
	public ulong start_arena_id = 0; // 开始时间id, 返回更新序列. 从新到旧.

	public static ushort Type = 1026;
	public static string GetPacketName()
	{
		return "CM_LIST_ARENA_HISTORY_REQ";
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
	/// Produces 8 bytes, just start_arena_id.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.start_arena_id);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Arena rank paging request keyed by one 8-byte start rank id.
/// </summary>
public class Send_CM_ListArenaRankReq : ISend
{
	public ulong start_rank_id = 0; // 开始rank id

	public static ushort Type = 1027;
	public static string GetPacketName()
	{
		return "CM_LIST_ARENA_RANK_REQ";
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
	/// Produces 8 bytes, just start_rank_id.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.start_rank_id);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Query request naming one target character by its 8-byte id.
/// </summary>
public class Send_CM_CheckCharTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public static ushort Type = 1028;
	public static string GetPacketName()
	{
		return "CM_CHECK_CHAR_TRAIN_REQ";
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
	/// Produces 8 bytes, just target_char_id.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request to start training on a target character, with cost-check flag, gold and ruby costs and a
/// training index.
/// </summary>
public class Send_CM_StartAttrTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	/// <summary>
	/// Declared uint, so the -1 named in the field comment has to be passed as uint.MaxValue, which
	/// is written as bytes FF FF FF FF.
	/// </summary>
	public uint train_index = 0; // train index, -1 is rand.

	public static ushort Type = 1029;
	public static string GetPacketName()
	{
		return "CM_START_ATTR_TRAIN_REQ";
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
	/// Produces 24 bytes: target_char_id (8) followed by force, cost_gold, cost_ruby and
	/// train_index at offsets 8, 12, 16 and 20.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		stream_writer.Write(this.train_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request to finish a target's training, carrying the cost-check flag and gold and ruby costs.
/// </summary>
public class Send_CM_FinishAttrTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1030;
	public static string GetPacketName()
	{
		return "CM_FINISH_ATTR_TRAIN_REQ";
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
	/// Produces 20 bytes: the 8-byte target id and then three uints.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request to reset a target's training, with the same field layout as the finish request but its
/// own id 1031.
/// </summary>
public class Send_CM_ResetAttrTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1031;
	public static string GetPacketName()
	{
		return "CM_RESET_ATTR_TRAIN_REQ";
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
	/// Produces 20 bytes: the 8-byte target id, then force, cost_gold and cost_ruby.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request applying one spec entry to a target character; spec_index is written last.
/// </summary>
public class Send_CM_UseSpecTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public uint spec_index = 0;

	public static ushort Type = 1032;
	public static string GetPacketName()
	{
		return "CM_USE_SPEC_TRAIN_REQ";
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
	/// Produces 24 bytes: target id (8), force, cost_gold, cost_ruby and spec_index (4 each).
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		stream_writer.Write(this.spec_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request to reset a target's spec training, with the same payload layout as the attribute reset
/// request.
/// </summary>
public class Send_CM_ResetSpecTrainReq : ISend
{
	public ulong target_char_id = 0; // target

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1033;
	public static string GetPacketName()
	{
		return "CM_RESET_SPEC_TRAIN_REQ";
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
	/// Produces 20 bytes: target id followed by force, cost_gold and cost_ruby.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.target_char_id);
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Forging request carrying a recipe id, five material slots with counts, the cost-check flag and
/// gold, ruby and anvil-power costs.
/// </summary>
public class Send_CM_ForgeAItemReq : ISend
{
	public ulong recipe_item_id = 0; // recipe item info id

	/// <summary>
	/// Five slots here against four in the evolve request; GetBytes writes exactly five, so the
	/// array length must stay 5.
	/// </summary>
	public ulong[] src_mat_item_id = new ulong[5]; // src material item info id. set 0 if not need.

	/// <summary>
	/// Index-paired with src_mat_item_id and also fixed at five entries.
	/// </summary>
	public uint[] src_mat_item_count = new uint[5]; // src material item count.

	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_gold = 0; // gold cost

	public uint cost_ruby = 0; // ruby cost

	public uint cost_anvil_power = 0; // 需要消耗的锻造锤能量

	public static ushort Type = 1034;
	public static string GetPacketName()
	{
		return "CM_FORGE_AITEM_REQ";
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
	/// Produces 84 bytes: recipe id (8), five ids (40), five counts (20) and four uints (16),
	/// giving 8 + 40 + 20 + 16 = 84.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.recipe_item_id);
		// The loops are bounded by the literal 5, so this assertion is the only link between the
		// array size and the wire size.
		Trace.Assert(src_mat_item_id.Length == 5);
		for(int write_array_count = 0; write_array_count < 5; ++write_array_count)
		{
			stream_writer.Write(src_mat_item_id[write_array_count]);
		}
		Trace.Assert(src_mat_item_count.Length == 5);
		for(int write_array_count = 0; write_array_count < 5; ++write_array_count)
		{
			stream_writer.Write(src_mat_item_count[write_array_count]);
		}
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_gold);
		stream_writer.Write(this.cost_ruby);
		// cost_anvil_power is the last fixed field, at payload bytes 80 to 83.
		stream_writer.Write(this.cost_anvil_power);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Anvil-power reset request with the cost-check flag and a ruby cost.
/// </summary>
public class Send_CM_ResetAnvilPowerReq : ISend
{
	public uint force = 0; // 0: need check cost; just return if not enough; 1: not check cost;

	public uint cost_ruby = 0; // ruby cost

	public static ushort Type = 1035;
	public static string GetPacketName()
	{
		return "CM_RESET_ANVIL_POWER_REQ";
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
	/// Produces 8 bytes, force then cost_ruby.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.force);
		stream_writer.Write(this.cost_ruby);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request with no fields; the packet id alone is its content.
/// </summary>
public class Send_CM_ResolveAccountEventReq : ISend
{
	public static ushort Type = 1036;
	public static string GetPacketName()
	{
		return "CM_RESOLVE_ACCOUNT_EVENT_REQ";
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
	/// Nothing is written to either stream, so the result is a zero-length array.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// The condition is the constant expression 0 > 0, which is false, so the side stream is
		// never appended.
		if(0 > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Badge paging request with a single 4-byte start index.
/// </summary>
public class Send_CM_GetBadgeReq : ISend
{
	public uint start_badge_index = 0; // 开始下标

	public static ushort Type = 1037;
	public static string GetPacketName()
	{
		return "CM_GET_BADGE_REQ";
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
	/// Produces 4 bytes, just start_badge_index.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.start_badge_index);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Generic rank paging request; the 4-byte rank type comes before the 8-byte start id.
/// </summary>
public class Send_CM_ListRankReq : ISend
{
	public uint rank_type = 0; // rank type

	public ulong start_rank_id = 0; // 开始rank id

	public static ushort Type = 1038;
	public static string GetPacketName()
	{
		return "CM_LIST_RANK_REQ";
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
	/// Produces 12 bytes: rank_type at bytes 0 to 3 and start_rank_id at bytes 4 to 11, with no
	/// padding between them.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.rank_type);
		stream_writer.Write(this.start_rank_id);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Field-less query request whose payload is empty, like the account event request.
/// </summary>
public class Send_CM_CheckAssassinModeReq : ISend
{
	public static ushort Type = 1039;
	public static string GetPacketName()
	{
		return "CM_CHECK_ASSASSIN_MODE_REQ";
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
	/// No fields are written, so GetBytes returns a zero-length array.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		if(0 > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}

/// <summary>
/// Request naming one character by its 8-byte id.
/// </summary>
public class Send_CM_StartAAssassinReq : ISend
{
	public ulong char_id = 0; // 角色INFO id

	public static ushort Type = 1040;
	public static string GetPacketName()
	{
		return "CM_START_AASSASSIN_REQ";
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
	/// Produces 8 bytes, just char_id.
	/// </summary>
	public virtual byte[] GetBytes()
	{
		MemoryStream stream_struct = new MemoryStream();
		BinaryWriter stream_writer = new BinaryWriter(stream_struct);
		MemoryStream var_len_data_stream = new MemoryStream();
		BinaryWriter var_len_data_writer = new BinaryWriter(var_len_data_stream);
		// 定长数据直接写入struct流.
		int var_data_offset = 0;
		stream_writer.Write(this.char_id);
		if(var_data_offset > 0)
		{
			// 变长数据额外拷贝一次.
			stream_writer.Write(var_len_data_stream.ToArray());
		}
		return stream_struct.ToArray();
	}
}
}
