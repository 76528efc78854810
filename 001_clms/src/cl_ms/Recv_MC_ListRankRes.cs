/*
 * Decodes a rank-list response packet from a byte array into public fields, in two phases. Read
 * walks the fixed header in wire order. It records the element count and a relative offset, then
 * queues a deferred action. Once the header is consumed, the stream position becomes the base for
 * every offset in the packet. The deferred action seeks to the element block and reads each
 * Struct_list entry in place, queueing one more action per string field that runs only after all
 * entries are read. Every queued action shares the same MemoryStream and BinaryReader, so the
 * order in which they run decides what each one reads.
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
	/// Fields keep their defaults until Read fills them; the packet id is the static Type, not a
	/// value parsed from the bytes.
	/// </summary>
	public class Recv_MC_ListRankRes 
	{
		public uint result;
		public uint rank_type;
		public DateTime timestamp;
		public DateTime rank_expire;
		public ulong start_rank_id;
		/// <summary>
		/// One ranked entry. Its fixed wire part is 312 bytes: sixteen scalar uints, a ulong id,
		/// three ulong string offsets and 54 array uints. So with a list offset of 0, entry n
		/// starts at begin_offset + 312 * n.
		/// </summary>
		public class Struct_list {
			public uint rank;
			public uint prev_rank;
			public uint last_season_rank;
			public uint win;
			public uint lose;
			public uint draw;
			public uint earned_pt;
			public uint arena_tier;
			public ulong srch_acct_id;
			public const uint srch_acct_name__constrain_max_size = 100;
			public string srch_acct_name;
			public const uint srch_nickname__constrain_max_size = 100;
			public string srch_nickname;
			/// <summary>
			/// Read replaces these initialiser arrays with new arrays of the same length, so the
			/// sizes here and the loop bounds in Read have to match.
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
		/// Declared bound for list; Read sizes the array from the 16-bit count in the packet, which
		/// can be anything from 0 to 65535.
		/// </summary>
		public const uint list__constrain_max_size = 16;
		public Struct_list[] list;
		public static string GetPacketName() {
			return "MC_LIST_RANK_RES";
		}
		/// <summary>
		/// Lets a caller holding an instance reach the static id and name through virtual members.
		/// </summary>
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		/// <summary>
		/// Parses from byte 0 of data, and each header read must stay in wire order, since moving
		/// one shifts every later field. A read past the end of data throws from BinaryReader and
		/// leaves fields assigned so far in place.
		/// </summary>
		public void Read(byte[] data, int size)
		{
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			// Actions queued here run only after the whole header is read, so their seeks cannot
			// disturb the sequential header reads.
			List<Util.runLater> todo = new List<Util.runLater>();
			// The queued actions capture this variable itself, not its current value, so they see
			// the assignment made after the header.
			long begin_offset = 0;
			result = reader.ReadUInt32();
			rank_type = reader.ReadUInt32();
			{
				// Preset so that a FILETIME that DateTime.FromFileTime rejects leaves the FILETIME
				// 0 time (1601-01-01 UTC, shown in local time). The eight bytes are read inside
				// the try, so later fields stay aligned either way.
				timestamp = DateTime.FromFileTime(0);
				try { timestamp = DateTime.FromFileTime(reader.ReadInt64()); } catch (Exception) { } // catch exception: Value was either too large or too small for a FILETIME.
			}
			{
				rank_expire = DateTime.FromFileTime(0);
				try { rank_expire = DateTime.FromFileTime(reader.ReadInt64()); } catch (Exception) { } // catch exception: Value was either too large or too small for a FILETIME.
			}
			start_rank_id = reader.ReadUInt64();
			// The 16-bit count is used directly as the array length; a count of 0 gives an empty
			// array, and the deferred loop then reads nothing.
			int list_length = reader.ReadUInt16();
			long list_offset;
			list_offset = (long)reader.ReadUInt64();
			list = new Struct_list[list_length];
			todo.Add(delegate() {
				// The header here is 42 bytes (4+4+8+8+8+2+8), so begin_offset is 42 and a
				// list_offset of 0 puts the first entry at byte 42.
				stream.Position = begin_offset + list_offset;
				List<Util.runLater> list_todo = new List<Util.runLater>();
				for (int i = 0; i < this.list.Length; i++) {
					this.list[i] = new Struct_list();
					// Per-iteration copy: the string actions run after the loop, when i equals
					// list.Length, so capturing i would index past the array.
					int list_copy_i = i;
					this.list[list_copy_i].rank = reader.ReadUInt32();
					this.list[list_copy_i].prev_rank = reader.ReadUInt32();
					this.list[list_copy_i].last_season_rank = reader.ReadUInt32();
					this.list[list_copy_i].win = reader.ReadUInt32();
					this.list[list_copy_i].lose = reader.ReadUInt32();
					this.list[list_copy_i].draw = reader.ReadUInt32();
					this.list[list_copy_i].earned_pt = reader.ReadUInt32();
					this.list[list_copy_i].arena_tier = reader.ReadUInt32();
					this.list[list_copy_i].srch_acct_id = reader.ReadUInt64();
					{
						// Each string is a 64-bit offset from the same base as list_offset. The
						// read is queued because seeking now would move the stream away from this
						// entry's remaining fixed fields.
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
				// String reads run only after every entry's fixed part is read, entry by entry, in
				// name, nickname, spec order.
				foreach (Util.runLater run in list_todo) { run(); }; });
			begin_offset = stream.Position;
			foreach (Util.runLater run in todo) { run(); };
		}
		/// <summary>
		/// Packet id returned by _Type; a mutable static shared by all instances.
		/// </summary>
		public static ushort Type = 1541;
	}
}
