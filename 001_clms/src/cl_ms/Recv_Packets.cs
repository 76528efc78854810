/*
 * Decodes seven response packets from byte arrays into public fields, one class per packet, each
 * with a static Type id and a fixed name exposed through virtual accessors. Each Read consumes
 * scalar fields in wire order with one BinaryReader over a MemoryStream. Classes with a list read
 * a 16-bit count and a 64-bit offset, then queue an action that seeks to the element block once
 * the fixed part is finished. The position at the end of the fixed part is the base for every
 * offset, including string offsets inside elements, and those string reads are queued again until
 * all elements are read. Classes without lists still build the action list but leave it empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Net.Sockets;
using cl_ms;

namespace cl_ms
{
	/// <summary>
	/// Reply with a current sequence number and a list of entries carrying account, character and
	/// item data; three of each entry's strings are found by offset.
	/// </summary>
	public class Recv_MC_CheckAssassinModeRes 
	{
		public uint result;
		public uint curr_assassin_seq;
		/// <summary>
		/// Each entry is 268 bytes on the wire: five scalar uints, a ulong id, three ulong string
		/// offsets and 54 array uints. Its layout differs from the other list entries in this file,
		/// so the read order below is specific to it.
		/// </summary>
		public class Struct_list {
			public uint assassin_seq;
			public uint assassin_status;
			public ulong srch_acct_id;
			public const uint srch_acct_name__constrain_max_size = 100;
			public string srch_acct_name;
			public const uint srch_nickname__constrain_max_size = 100;
			public string srch_nickname;
			public uint[] srch_account_custom = new uint[10];
			public uint srch_acct_level;
			public uint srch_char_index;
			public uint srch_char_level;
			public uint[] srch_char_attr_pt = new uint[4];
			public const uint srch_char_spec__constrain_max_size = 20;
			public string srch_char_spec;
			public uint[] srch_item_index = new uint[5];
			public uint[] srch_item_level = new uint[5];
			public uint[] srch_rune_item_index = new uint[10];
			public uint[] srch_item_skill_index = new uint[10];
			public uint[] srch_item_skill_level = new uint[10];
		}
		/// <summary>
		/// Declared bound for list; the array length still comes from the count read off the wire.
		/// </summary>
		public const uint list__constrain_max_size = 6;
		public Struct_list[] list;
		public static string GetPacketName() {
			return "MC_CHECK_ASSASSIN_MODE_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		/// <summary>
		/// The fixed part is 18 bytes (two uints, a ushort count, a ulong offset). So begin_offset
		/// becomes 18, and entry n starts at 18 + list_offset + 268 * n.
		/// </summary>
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			long begin_offset = 0;
			result = reader.ReadUInt32();
			curr_assassin_seq = reader.ReadUInt32();
			// The array is allocated here with the wire count, but its slots stay null until the
			// queued action runs at the end of Read.
			int list_length = reader.ReadUInt16();
			long list_offset;
			list_offset = (long)reader.ReadUInt64();
			list = new Struct_list[list_length];
			// Deferred so the seek uses the final begin_offset. It shares reader with the header
			// reads, so the fixed part must be fully consumed first.
			todo.Add(delegate() {
				stream.Position = begin_offset + list_offset;
				List<Util.runLater> list_todo = new List<Util.runLater>();
				for (int i = 0; i < this.list.Length; i++) {
					this.list[i] = new Struct_list();
					// Fresh local per pass. Without it, every queued string read would capture the
					// shared loop counter, which equals list.Length by the time they run.
					int list_copy_i = i;
					this.list[list_copy_i].assassin_seq = reader.ReadUInt32();
					this.list[list_copy_i].assassin_status = reader.ReadUInt32();
					this.list[list_copy_i].srch_acct_id = reader.ReadUInt64();
					{
						// The offset is relative to the packet base, not to this entry. The seek
						// is postponed so this entry's remaining fixed fields are still read in
						// sequence.
						long list_srch_acct_name_offset = (long)reader.ReadUInt64();
						list_todo.Add(delegate() {
							stream.Position = begin_offset + list_srch_acct_name_offset;
							this.list[list_copy_i].srch_acct_name = Util.ReadCString(reader); });
					}
					{
						long list_srch_nickname_offset = (long)reader.ReadUInt64();
						list_todo.Add(delegate() {
							stream.Position = begin_offset + list_srch_nickname_offset;
							this.list[list_copy_i].srch_nickname = Util.ReadCString(reader); });
					}
					// A new ten-element array replaces the initialiser, and exactly ten uints are
					// consumed whatever it held before.
					this.list[list_copy_i].srch_account_custom = new uint[10];
					for (int srch_account_custom_i = 0; srch_account_custom_i < 10; srch_account_custom_i++) {
						this.list[list_copy_i].srch_account_custom[srch_account_custom_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_acct_level = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_index = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_level = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_attr_pt = new uint[4];
					for (int srch_char_attr_pt_i = 0; srch_char_attr_pt_i < 4; srch_char_attr_pt_i++) {
						this.list[list_copy_i].srch_char_attr_pt[srch_char_attr_pt_i] = reader.ReadUInt32();
					}

					{
						long list_srch_char_spec_offset = (long)reader.ReadUInt64();
						list_todo.Add(delegate() {
							stream.Position = begin_offset + list_srch_char_spec_offset;
							this.list[list_copy_i].srch_char_spec = Util.ReadCString(reader); });
					}
					this.list[list_copy_i].srch_item_index = new uint[5];
					for (int srch_item_index_i = 0; srch_item_index_i < 5; srch_item_index_i++) {
						this.list[list_copy_i].srch_item_index[srch_item_index_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_level = new uint[5];
					for (int srch_item_level_i = 0; srch_item_level_i < 5; srch_item_level_i++) {
						this.list[list_copy_i].srch_item_level[srch_item_level_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_rune_item_index = new uint[10];
					for (int srch_rune_item_index_i = 0; srch_rune_item_index_i < 10; srch_rune_item_index_i++) {
						this.list[list_copy_i].srch_rune_item_index[srch_rune_item_index_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_skill_index = new uint[10];
					for (int srch_item_skill_index_i = 0; srch_item_skill_index_i < 10; srch_item_skill_index_i++) {
						this.list[list_copy_i].srch_item_skill_index[srch_item_skill_index_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_skill_level = new uint[10];
					for (int srch_item_skill_level_i = 0; srch_item_skill_level_i < 10; srch_item_skill_level_i++) {
						this.list[list_copy_i].srch_item_skill_level[srch_item_skill_level_i] = reader.ReadUInt32();
					}

				}
				// Runs the string reads in queue order: account name, nickname, then spec for each
				// entry. Each one seeks, so the stream ends wherever the last string finished.
				foreach (Util.runLater run in list_todo) { run(); }; });
			begin_offset = stream.Position;
			foreach (Util.runLater run in todo) { run(); };
		}
		/// <summary>
		/// Packet id for this class; the ids in this file run consecutively from 1542 to 1548.
		/// </summary>
		public static ushort Type = 1542;
	}
	/// <summary>
	/// Two-field reply with no list or string, decoded as eight sequential bytes.
	/// </summary>
	public class Recv_MC_StartAAssassinRes 
	{
		public uint result;
		public uint assassin_seq;
		public static string GetPacketName() {
			return "MC_START_AASSASSIN_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			result = reader.ReadUInt32();
			assassin_seq = reader.ReadUInt32();
			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1543;
	}
	/// <summary>
	/// Reward summary with an item list; items are fixed-size records, so no string reads are
	/// queued for them.
	/// </summary>
	public class Recv_MC_ResolveAAssassinRes 
	{
		public uint result;
		public uint assassin_result;
		public int accquired_gold;
		public int accquired_ruby;
		public int accquired_honor;
		public int accquired_exp;
		public DateTime time_to_max_ap;
		/// <summary>
		/// 32 bytes per item on the wire: two ulongs, then four uints.
		/// </summary>
		public class Struct_accquired_item_list {
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
		}
		public const uint accquired_item_list__constrain_max_size = 10;
		public Struct_accquired_item_list[] accquired_item_list;
		public static string GetPacketName() {
			return "MC_RESOLVE_AASSASSIN_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			long begin_offset = 0;
			result = reader.ReadUInt32();
			assassin_result = reader.ReadUInt32();
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			{
				// Same guard as the other timestamps. The eight bytes are read inside the try, so
				// a value FromFileTime rejects leaves the FILETIME 0 time while later fields stay
				// aligned.
				time_to_max_ap = DateTime.FromFileTime(0);
				try { time_to_max_ap = DateTime.FromFileTime(reader.ReadInt64()); } catch (Exception) { } // catch exception: Value was either too large or too small for a FILETIME.
			}
			// The fixed part totals 42 bytes (two uints, four ints, an Int64 time, the ushort
			// count and the ulong offset), so item n sits at 42 + offset + 32 * n.
			int accquired_item_list_length = reader.ReadUInt16();
			long accquired_item_list_offset;
			accquired_item_list_offset = (long)reader.ReadUInt64();
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			todo.Add(delegate() {
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> list_todo = new List<Util.runLater>();
				for (int i = 0; i < this.accquired_item_list.Length; i++) {
					this.accquired_item_list[i] = new Struct_accquired_item_list();
					int list_copy_i = i;
					this.accquired_item_list[list_copy_i].item_id = reader.ReadUInt64();
					this.accquired_item_list[list_copy_i].bound_to_char_id = reader.ReadUInt64();
					this.accquired_item_list[list_copy_i].item_index = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].amount = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].item_level = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].item_exp = reader.ReadUInt32();
				}
				// list_todo stays empty here because items carry no string offsets.
				foreach (Util.runLater run in list_todo) { run(); }; });
			begin_offset = stream.Position;
			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1544;
	}
	/// <summary>
	/// Fully fixed-size reply of 104 bytes: a uint, two ulongs, a uint slot number and ten ulongs.
	/// </summary>
	public class Recv_MC_SocketASkillRes 
	{
		public uint result;
		public ulong skill_item_id;
		public ulong target_char_id;
		public uint target_char_skill_slot;
		public ulong[] slot_item_skill_id = new ulong[10];
		public static string GetPacketName() {
			return "MC_SOCKET_ASKILL_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			result = reader.ReadUInt32();
			skill_item_id = reader.ReadUInt64();
			target_char_id = reader.ReadUInt64();
			target_char_skill_slot = reader.ReadUInt32();
			// The ten ulongs follow the slot number directly in the sequential layout; they are
			// not an offset-addressed block.
			this.slot_item_skill_id = new ulong[10];
			for (int slot_item_skill_id_i = 0; slot_item_skill_id_i < 10; slot_item_skill_id_i++) {
				this.slot_item_skill_id[slot_item_skill_id_i] = reader.ReadUInt64();
			}

			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1545;
	}
	/// <summary>
	/// Fixed 36-byte reply: four uints, a ulong item id, two uints and a signed experience value.
	/// </summary>
	public class Recv_MC_EnchantASkillRes 
	{
		public uint result;
		public uint cost_gold;
		public uint cost_ruby;
		public uint cost_cards;
		public ulong enchanted_item_id;
		public uint enchanted_item_level;
		public uint enchanted_item_count;
		public int accquired_exp;
		public static string GetPacketName() {
			return "MC_ENCHANT_ASKILL_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			result = reader.ReadUInt32();
			cost_gold = reader.ReadUInt32();
			cost_ruby = reader.ReadUInt32();
			cost_cards = reader.ReadUInt32();
			enchanted_item_id = reader.ReadUInt64();
			enchanted_item_level = reader.ReadUInt32();
			enchanted_item_count = reader.ReadUInt32();
			// Read as signed Int32, unlike the uint fields before it, so a negative value keeps
			// its sign.
			accquired_exp = reader.ReadInt32();
			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1546;
	}
	/// <summary>
	/// Match-start reply whose list holds opponent entries; the declared bound is one entry, but
	/// the count is still taken from the packet.
	/// </summary>
	public class Recv_MC_StartAsyncMatchRes 
	{
		public uint result;
		public ulong match_id;
		public uint force;
		public uint cost_gold;
		public uint cost_ruby;
		/// <summary>
		/// Each entry is 224 bytes on the wire: ten scalar uints, a ulong id, two ulong string
		/// offsets and 40 array uints. It has no spec string, rune array or attribute array, so
		/// only two string reads are queued per entry.
		/// </summary>
		public class Struct_list {
			public uint curr_ladder_pt;
			public uint arena_tier;
			public ulong srch_acct_id;
			public const uint srch_acct_name__constrain_max_size = 100;
			public string srch_acct_name;
			public const uint srch_nickname__constrain_max_size = 100;
			public string srch_nickname;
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
		}
		public const uint list__constrain_max_size = 1;
		public Struct_list[] list;
		public static string GetPacketName() {
			return "MC_START_ASYNC_MATCH_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			long begin_offset = 0;
			result = reader.ReadUInt32();
			match_id = reader.ReadUInt64();
			force = reader.ReadUInt32();
			cost_gold = reader.ReadUInt32();
			cost_ruby = reader.ReadUInt32();
			// The fixed part is 34 bytes (uint, ulong, three uints, then this ushort count and the
			// ulong offset), giving a begin_offset of 34.
			int list_length = reader.ReadUInt16();
			long list_offset;
			list_offset = (long)reader.ReadUInt64();
			list = new Struct_list[list_length];
			todo.Add(delegate() {
				stream.Position = begin_offset + list_offset;
				List<Util.runLater> list_todo = new List<Util.runLater>();
				// With list_offset 0, entry n starts at 34 + 224 * n.
				for (int i = 0; i < this.list.Length; i++) {
					this.list[i] = new Struct_list();
					int list_copy_i = i;
					this.list[list_copy_i].curr_ladder_pt = reader.ReadUInt32();
					this.list[list_copy_i].arena_tier = reader.ReadUInt32();
					this.list[list_copy_i].srch_acct_id = reader.ReadUInt64();
					{
						long list_srch_acct_name_offset = (long)reader.ReadUInt64();
						list_todo.Add(delegate() {
							stream.Position = begin_offset + list_srch_acct_name_offset;
							this.list[list_copy_i].srch_acct_name = Util.ReadCString(reader); });
					}
					{
						long list_srch_nickname_offset = (long)reader.ReadUInt64();
						list_todo.Add(delegate() {
							stream.Position = begin_offset + list_srch_nickname_offset;
							this.list[list_copy_i].srch_nickname = Util.ReadCString(reader); });
					}
					this.list[list_copy_i].srch_account_custom = new uint[10];
					for (int srch_account_custom_i = 0; srch_account_custom_i < 10; srch_account_custom_i++) {
						this.list[list_copy_i].srch_account_custom[srch_account_custom_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_ladder_pt = reader.ReadUInt32();
					this.list[list_copy_i].srch_acct_level = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_index = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_level = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_match_win = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_match_lose = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_tourney_win = reader.ReadUInt32();
					this.list[list_copy_i].srch_char_tourney_lose = reader.ReadUInt32();
					this.list[list_copy_i].srch_item_index = new uint[5];
					for (int srch_item_index_i = 0; srch_item_index_i < 5; srch_item_index_i++) {
						this.list[list_copy_i].srch_item_index[srch_item_index_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_level = new uint[5];
					for (int srch_item_level_i = 0; srch_item_level_i < 5; srch_item_level_i++) {
						this.list[list_copy_i].srch_item_level[srch_item_level_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_skill_index = new uint[10];
					for (int srch_item_skill_index_i = 0; srch_item_skill_index_i < 10; srch_item_skill_index_i++) {
						this.list[list_copy_i].srch_item_skill_index[srch_item_skill_index_i] = reader.ReadUInt32();
					}

					this.list[list_copy_i].srch_item_skill_level = new uint[10];
					for (int srch_item_skill_level_i = 0; srch_item_skill_level_i < 10; srch_item_skill_level_i++) {
						this.list[list_copy_i].srch_item_skill_level[srch_item_skill_level_i] = reader.ReadUInt32();
					}

				}
				// Runs two queued reads per entry, name then nickname, after all fixed parts are
				// read.
				foreach (Util.runLater run in list_todo) { run(); }; });
			begin_offset = stream.Position;
			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1547;
	}
	/// <summary>
	/// Match outcome with rewards, ladder changes and an item list. Here the list header sits in
	/// the middle of the fixed part, and three more fields follow it.
	/// </summary>
	public class Recv_MC_ResolveAsyncMatchRes 
	{
		public uint result;
		public uint match_result;
		public ulong match_id;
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
		public class Struct_accquired_item_list {
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
		}
		public const uint accquired_item_list__constrain_max_size = 10;
		public Struct_accquired_item_list[] accquired_item_list;
		public uint rank_expected;
		public uint rank_expected_by_daily;
		public int consecutive_win;
		public static string GetPacketName() {
			return "MC_RESOLVE_ASYNC_MATCH_RES";
		}
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> todo = new List<Util.runLater>();
			long begin_offset = 0;
			result = reader.ReadUInt32();
			match_result = reader.ReadUInt32();
			match_id = reader.ReadUInt64();
			free_crown_box_meter = reader.ReadUInt32();
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			changed_ladder_pt = reader.ReadInt32();
			new_ladder_pt = reader.ReadUInt32();
			new_arena_tier = reader.ReadUInt32();
			box_slot = reader.ReadInt32();
			box_type = reader.ReadUInt32();
			box_arena_tier = reader.ReadUInt32();
			// Up to and including this count the fixed part is 62 bytes; the offset and three
			// trailing fields follow.
			int accquired_item_list_length = reader.ReadUInt16();
			long accquired_item_list_offset;
			accquired_item_list_offset = (long)reader.ReadUInt64();
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			// Queued while three fixed fields are still unread; it runs only after they are
			// consumed and the base is taken.
			todo.Add(delegate() {
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> list_todo = new List<Util.runLater>();
				for (int i = 0; i < this.accquired_item_list.Length; i++) {
					this.accquired_item_list[i] = new Struct_accquired_item_list();
					int list_copy_i = i;
					this.accquired_item_list[list_copy_i].item_id = reader.ReadUInt64();
					this.accquired_item_list[list_copy_i].bound_to_char_id = reader.ReadUInt64();
					this.accquired_item_list[list_copy_i].item_index = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].amount = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].item_level = reader.ReadUInt32();
					this.accquired_item_list[list_copy_i].item_exp = reader.ReadUInt32();
				}
				foreach (Util.runLater run in list_todo) { run(); }; });
			// These fields follow the list header directly in the fixed part. They must be read
			// before begin_offset is taken, or the item block base would be 12 bytes too early.
			rank_expected = reader.ReadUInt32();
			rank_expected_by_daily = reader.ReadUInt32();
			consecutive_win = reader.ReadInt32();
			// The fixed part ends at byte 82 (62, plus 8 for the offset, plus 12 trailing bytes),
			// so item n sits at 82 + offset + 32 * n.
			begin_offset = stream.Position;
			foreach (Util.runLater run in todo) { run(); };
		}
		public static ushort Type = 1548;
	}
}
