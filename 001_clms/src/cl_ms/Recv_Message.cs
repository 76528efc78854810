/*
 * Decodes binary response messages, one class per message, each tagged with a fixed numeric type
 * and a text name. Every Read call wraps the buffer in a BinaryReader, which reads little-endian
 * values, and parses the fixed-size header fields in order. Strings and variable-length arrays
 * appear in the header only as a ulong offset, with a ushort count for arrays. Their contents are
 * read later by queued closures. Once the header is consumed, begin_offset is set to the stream
 * position and the queued closures run, each seeking to begin_offset plus its own offset, so all
 * payload offsets are relative to the end of the header.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace cl_ms
{
	/// <summary>
	/// Holds the decoded result of resolving a character mission: fixed result fields plus a
	/// variable-length list of acquired items stored after the header.
	/// </summary>
	public class Recv_MC_ResolveACharMissionRes {
		public Recv_MC_ResolveACharMissionRes() {
		}
		static public string GetPacketName() {
			return "MC_RESOLVE_ACHAR_MISSION_RES";
		}

		/// <summary>
		/// These virtual accessors return the static Type and GetPacketName values, so a caller
		/// holding a derived instance gets the same values as a direct static lookup.
		/// </summary>
		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		/// <summary>
		/// Message type number. The classes in this namespace use consecutive values from 1560 to
		/// 1570.
		/// </summary>
		public static ushort Type = 1560;
		/// <summary>
		/// One acquired item on the wire, 32 bytes: two ulongs then four uints, read in the order
		/// declared here.
		/// </summary>
		public class Struct_accquired_item_list {
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
			public Struct_accquired_item_list() {
			}
		}
		public uint result;
		public ulong char_id;
		public uint mission_index;
		public uint mission_result;
		/// <summary>
		/// The field initializer allocates 10 slots, and Read allocates a new array of 10 again
		/// before filling it, so a reused instance never keeps values from an earlier read.
		/// </summary>
		public uint[] monster_life_at_mission_end = new uint[10];
		public uint new_mission_condition;
		public uint new_char_condition;
		public int accquired_gold;
		public int accquired_ruby;
		public int accquired_honor;
		public int accquired_exp;
		/// <summary>
		/// Read does not consult this constant; the array length comes only from the ushort count
		/// read from the header.
		/// </summary>
		public const uint accquired_item_list__constrain_max_size = 20;
		public Struct_accquired_item_list[] accquired_item_list;
		/// <summary>
		/// The header is 94 bytes: 4+8+4+4, then 40 for the ten monster values, 4+4, 16 for the
		/// four currency ints, then a 2-byte count and an 8-byte offset. With offset 0 and a count
		/// of 3, the items occupy bytes 94 through 189. The size argument is not used to limit
		/// reading; the reader runs until the header and lists are parsed or a read throws.
		/// </summary>
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			// Closures that read data stored after the header; they run only once begin_offset is
			// known.
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			// The lambdas capture this variable, not its current value, so the assignment at the
			// end of the header is what they see when they run.
			long begin_offset = 0;

			result = reader.ReadUInt32();
			char_id = reader.ReadUInt64();
			mission_index = reader.ReadUInt32();
			mission_result = reader.ReadUInt32();
			monster_life_at_mission_end = new uint[10];
			// The count is fixed at 10 on the wire, with no length prefix, so the header size is
			// constant.
			for(int monster_life_at_mission_end_i = 0; monster_life_at_mission_end_i < 10; ++monster_life_at_mission_end_i) {
				monster_life_at_mission_end[monster_life_at_mission_end_i] = reader.ReadUInt32();
			}
			new_mission_condition = reader.ReadUInt32();
			new_char_condition = reader.ReadUInt32();
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			// The count is a ushort, so the list holds 0 to 65535 entries. A count of zero gives
			// an empty array, and the queued closure then reads nothing.
			int accquired_item_list_length = reader.ReadUInt16();
			// The offset is read as ulong and cast to long. A value of 2^63 or more becomes
			// negative, and assigning such a position makes MemoryStream throw
			// ArgumentOutOfRangeException when the closure runs.
			long accquired_item_list_offset = (long)reader.ReadUInt64();
			// The array is sized now, but its elements stay null until the queued closure runs
			// later in this same Read call.
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			// Deferred so the item records are read from begin_offset plus the offset, not from
			// wherever the header parse currently stands.
			lazy_loading_actions.Add(new Util.runLater( () => {
				// Each closure sets the position itself, so queued closures do not depend on one
				// another's order. A position past the end is allowed by MemoryStream, but the
				// next read then throws EndOfStreamException.
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				for(int i = 0; i < accquired_item_list.Length; ++i) {
					accquired_item_list[i] = new Struct_accquired_item_list();
						// This per-iteration copy is what any nested closure would capture.
						// Capturing i directly would leave every closure seeing the final loop
						// value.
						int accquired_item_list_copy_i = i;
					accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
				}
				// Items here contain no strings, so this nested list stays empty and the loop does
				// nothing.
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			// This must come after every header field is read and before the closures run.
			// Otherwise the offsets would be resolved against position 0 instead of the first byte
			// after the header.
			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Holds the state of 11 box slots in three parallel fixed-size arrays, all indexed by slot
	/// number.
	/// </summary>
	public class Recv_MC_ListBoxRes {
		public Recv_MC_ListBoxRes() {
		}
		static public string GetPacketName() {
			return "MC_LIST_BOX_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1561;
		public uint result;
		public uint[] box_type = new uint[11];
		public uint[] box_arena_tier = new uint[11];
		/// <summary>
		/// Each entry is decoded from an 8-byte Windows file time, so the three arrays together
		/// take 4+44+44+88 = 180 bytes after the result.
		/// </summary>
		public DateTime[] time_to_unlock = new DateTime[11];
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			box_type = new uint[11];
			for(int box_type_i = 0; box_type_i < 11; ++box_type_i) {
				box_type[box_type_i] = reader.ReadUInt32();
			}
			box_arena_tier = new uint[11];
			for(int box_arena_tier_i = 0; box_arena_tier_i < 11; ++box_arena_tier_i) {
				box_arena_tier[box_arena_tier_i] = reader.ReadUInt32();
			}
			time_to_unlock = new DateTime[11];
			// The layout is all of box_type first, then all tiers, then all times, not one record
			// per slot.
			for(int time_to_unlock_i = 0; time_to_unlock_i < 11; ++time_to_unlock_i) {
				{
					DateTime time;
					// Starts from the file-time-zero value so the entry holds something defined if
					// decoding fails.
					time = DateTime.FromFileTime(0);
					// FromFileTime throws for negative or out-of-range ticks. The catch also
					// swallows a failed ReadInt64, so a truncated buffer leaves the default time
					// instead of throwing.
					try {
						time = DateTime.FromFileTime(reader.ReadInt64());
					} catch(Exception) {
					}
					time_to_unlock[time_to_unlock_i] = time;
				}
			}

			// No lazy closures were queued for this message, so setting the offset and running the
			// loop have no effect.
			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes the reply to unlocking a single box slot: a 28-byte fixed header of five 4-byte
	/// fields followed by one file time.
	/// </summary>
	public class Recv_MC_UnlockBoxRes {
		public Recv_MC_UnlockBoxRes() {
		}
		static public string GetPacketName() {
			return "MC_UNLOCK_BOX_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1562;
		public uint result;
		public uint cost_ruby;
		/// <summary>
		/// box_slot is the only signed field among the leading values and is read with ReadInt32.
		/// </summary>
		public int box_slot;
		public uint box_type;
		public uint box_arena_tier;
		public DateTime time_to_unlock;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			cost_ruby = reader.ReadUInt32();
			box_slot = reader.ReadInt32();
			box_type = reader.ReadUInt32();
			box_arena_tier = reader.ReadUInt32();
			{
				DateTime time;
				// If the tick value cannot be converted, or the read fails, time_to_unlock keeps
				// this file-time-zero default.
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				time_to_unlock = time;
			}

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes the result of resolving a box: currency deltas, an AP time, and a list of acquired
	/// item indexes stored after the header.
	/// </summary>
	public class Recv_MC_ResolveBoxRes {
		public Recv_MC_ResolveBoxRes() {
		}
		static public string GetPacketName() {
			return "MC_RESOLVE_BOX_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1563;
		/// <summary>
		/// Each entry on the wire is a single 4-byte uint, so a count of n occupies 4n bytes from
		/// the list start.
		/// </summary>
		public class Struct_accquired_item_list {
			public uint item_index;
			public Struct_accquired_item_list() {
			}
		}
		public uint result;
		public int box_slot;
		public uint box_type;
		public uint box_arena_tier;
		public int accquired_gold;
		public int accquired_ruby;
		public int accquired_honor;
		public int accquired_exp;
		public DateTime time_to_max_ap;
		/// <summary>
		/// Read does not consult this limit; the ushort count alone sets the array size.
		/// </summary>
		public const uint accquired_item_list__constrain_max_size = 2000;
		public Struct_accquired_item_list[] accquired_item_list;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			box_slot = reader.ReadInt32();
			box_type = reader.ReadUInt32();
			box_arena_tier = reader.ReadUInt32();
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				time_to_max_ap = time;
			}
			// The header ends after this count and the following offset, at byte 50: 32 bytes of
			// ints, 8 of time, 2 and 8. begin_offset is therefore 50.
			int accquired_item_list_length = reader.ReadUInt16();
			long accquired_item_list_offset = (long)reader.ReadUInt64();
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			lazy_loading_actions.Add(new Util.runLater( () => {
				// With offset 0 and two entries, the two indexes are read from bytes 50 to 57.
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				for(int i = 0; i < accquired_item_list.Length; ++i) {
					accquired_item_list[i] = new Struct_accquired_item_list();
						int accquired_item_list_copy_i = i;
					accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
				}
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes a reply carrying only a 4-byte result code.
	/// </summary>
	public class Recv_MC_Test_GetBoxRes {
		public Recv_MC_Test_GetBoxRes() {
		}
		static public string GetPacketName() {
			return "MC_TEST_GET_BOX_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1564;
		public uint result;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes a reply with a 4-byte result and an 8-byte item id, 12 bytes in all.
	/// </summary>
	public class Recv_MC_Test_NewItemRes {
		public Recv_MC_Test_NewItemRes() {
		}
		static public string GetPacketName() {
			return "MC_TEST_NEW_ITEM_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1565;
		public uint result;
		public ulong new_item_id;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			new_item_id = reader.ReadUInt64();

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes a page of mail entries. Each entry's fixed fields sit in the list region, and its
	/// three strings are referenced by offsets that are resolved afterwards.
	/// </summary>
	public class Recv_MC_ListMailRes {
		public Recv_MC_ListMailRes() {
		}
		static public string GetPacketName() {
			return "MC_LIST_MAIL_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1566;
		/// <summary>
		/// One mail record is 56 bytes on the wire: 8+4+4, two 8-byte file times, then three 8-byte
		/// string offsets. The strings themselves live elsewhere.
		/// </summary>
		public class Struct_list {
			public ulong mail_id;
			public uint read;
			public uint reward_resolved;
			public DateTime issued_time;
			public DateTime time_to_expire;
			public const uint from_name__constrain_max_size = 100;
			public string from_name;
			public const uint body__constrain_max_size = 512;
			public string body;
			public const uint reward_code__constrain_max_size = 50;
			public string reward_code;
			public Struct_list() {
			}
		}
		public uint result;
		public ulong start_mail_id;
		public const uint list__constrain_max_size = 10;
		public Struct_list[] list;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			start_mail_id = reader.ReadUInt64();
			// The header is 22 bytes (4+8+2+8), so begin_offset is 22. With a list offset of 0,
			// mail i starts at byte 22 + 56*i.
			int list_length = reader.ReadUInt16();
			long list_offset = (long)reader.ReadUInt64();
			list = new Struct_list[list_length];
			lazy_loading_actions.Add(new Util.runLater( () => {
				stream.Position = begin_offset + list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				// All fixed record fields are read sequentially here. The string reads are queued,
				// because seeking to a string in mid-loop would lose the position of the next
				// record.
				for(int i = 0; i < list.Length; ++i) {
					list[i] = new Struct_list();
						int list_copy_i = i;
					list[list_copy_i].mail_id = reader.ReadUInt64();
					list[list_copy_i].read = reader.ReadUInt32();
					list[list_copy_i].reward_resolved = reader.ReadUInt32();
					{
						DateTime time;
						time = DateTime.FromFileTime(0);
						try {
							time = DateTime.FromFileTime(reader.ReadInt64());
						} catch(Exception) {
						}
						list[list_copy_i].issued_time = time;
					}
					{
						DateTime time;
						time = DateTime.FromFileTime(0);
						try {
							time = DateTime.FromFileTime(reader.ReadInt64());
						} catch(Exception) {
						}
						list[list_copy_i].time_to_expire = time;
					}
					// This offset is relative to begin_offset, the end of the header, not to the
					// start of the record.
					long list_from_name_offset = (long)reader.ReadUInt64();
					// The closure captures list_copy_i and this iteration's offset, so each queued
					// read fills the correct record's string.
					nested_lazy_loading_actions.Add(new Util.runLater( () => {
						stream.Position = begin_offset + list_from_name_offset;
						// The string is read by Util.ReadCString starting at the seeked position.
						list[list_copy_i].from_name = Util.ReadCString(reader);
					}
					));
					long list_body_offset = (long)reader.ReadUInt64();
					nested_lazy_loading_actions.Add(new Util.runLater( () => {
						stream.Position = begin_offset + list_body_offset;
						list[list_copy_i].body = Util.ReadCString(reader);
					}
					));
					long list_reward_code_offset = (long)reader.ReadUInt64();
					nested_lazy_loading_actions.Add(new Util.runLater( () => {
						stream.Position = begin_offset + list_reward_code_offset;
						list[list_copy_i].reward_code = Util.ReadCString(reader);
					}
					));
				}
				// Runs only after every record has been read, in record order, three strings per
				// record. With 2 mails, 6 string reads run here.
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes the result of claiming a mail's rewards, with the same 32-byte item record layout as
	/// the mission result.
	/// </summary>
	public class Recv_MC_ResolveAMailRes {
		public Recv_MC_ResolveAMailRes() {
		}
		static public string GetPacketName() {
			return "MC_RESOLVE_AMAIL_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1567;
		public class Struct_accquired_item_list {
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
			public Struct_accquired_item_list() {
			}
		}
		public uint result;
		public ulong mail_id;
		public uint delete_mail;
		public int accquired_gold;
		public int accquired_ruby;
		public int accquired_honor;
		public int accquired_exp;
		public DateTime time_to_max_ap;
		public const uint accquired_item_list__constrain_max_size = 20;
		public Struct_accquired_item_list[] accquired_item_list;
		/// <summary>
		/// The header is 4+8+4+16+8+2+8 = 50 bytes, so item record i starts at 50 + offset + 32*i.
		/// </summary>
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			mail_id = reader.ReadUInt64();
			delete_mail = reader.ReadUInt32();
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				time_to_max_ap = time;
			}
			int accquired_item_list_length = reader.ReadUInt16();
			long accquired_item_list_offset = (long)reader.ReadUInt64();
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			lazy_loading_actions.Add(new Util.runLater( () => {
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				for(int i = 0; i < accquired_item_list.Length; ++i) {
					accquired_item_list[i] = new Struct_accquired_item_list();
						int accquired_item_list_copy_i = i;
					accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
				}
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes a purchase being issued. Three strings are stored as offsets and are filled in by
	/// closures once the header is read.
	/// </summary>
	public class Recv_MC_IssueAPurchaseRes {
		public Recv_MC_IssueAPurchaseRes() {
		}
		static public string GetPacketName() {
			return "MC_ISSUE_APURCHASE_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1568;
		public uint result;
		public uint iap_type;
		public const uint tid__constrain_max_size = 512;
		public string tid;
		public uint product_index;
		public const uint bill_product_id__constrain_max_size = 100;
		public string bill_product_id;
		public uint bill_price;
		public const uint bill_product_code__constrain_max_size = 100;
		public string bill_product_code;
		public DateTime bill_issued_time;
		public DateTime bill_expire_time;
		/// <summary>
		/// The header is 56 bytes: five 4-byte fields interleaved with three 8-byte string offsets,
		/// then two 8-byte times. The strings are then read from 56 plus each offset.
		/// </summary>
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			iap_type = reader.ReadUInt32();
			{
				// Each string field gets its own block so its offset variable is captured
				// separately by its closure.
				long tid_offset = (long)reader.ReadUInt64();
				lazy_loading_actions.Add(new Util.runLater( () => {
					stream.Position = begin_offset + tid_offset;
					tid = Util.ReadCString(reader);
				}
				));
			}
			product_index = reader.ReadUInt32();
			{
				long bill_product_id_offset = (long)reader.ReadUInt64();
				lazy_loading_actions.Add(new Util.runLater( () => {
					stream.Position = begin_offset + bill_product_id_offset;
					bill_product_id = Util.ReadCString(reader);
				}
				));
			}
			bill_price = reader.ReadUInt32();
			{
				long bill_product_code_offset = (long)reader.ReadUInt64();
				lazy_loading_actions.Add(new Util.runLater( () => {
					stream.Position = begin_offset + bill_product_code_offset;
					bill_product_code = Util.ReadCString(reader);
				}
				));
			}
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				// On a bad tick value or a failed read, this keeps the file-time-zero default, as
				// all the time fields here do.
				bill_issued_time = time;
			}
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				bill_expire_time = time;
			}

			// The three closures run in the order they were queued, tid, then product id, then
			// product code. Each seeks independently, so the strings may appear in any order in
			// the buffer.
			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes the result of resolving a purchase: costs, currency deltas, and two variable-length
	/// lists, one for items and one for characters, each placed by its own offset.
	/// </summary>
	public class Recv_MC_ResolveAPurchaseRes {
		public Recv_MC_ResolveAPurchaseRes() {
		}
		static public string GetPacketName() {
			return "MC_RESOLVE_APURCHASE_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1569;
		/// <summary>
		/// On the wire this record is 40 bytes: the 32-byte item layout plus an 8-byte expiry time.
		/// </summary>
		public class Struct_accquired_item_list {
			public ulong item_id;
			public ulong bound_to_char_id;
			public uint item_index;
			public uint amount;
			public uint item_level;
			public uint item_exp;
			public DateTime item_expire;
			public Struct_accquired_item_list() {
			}
		}
		/// <summary>
		/// On the wire this record is 156 bytes. The wire order is char_id, char_index, the 10 slot
		/// ids, then max_skill_slot, which differs from the declaration order here.
		/// </summary>
		public class Struct_accquired_char_list {
			public ulong char_id;
			public uint char_index;
			public uint max_skill_slot;
			public ulong[] slot_item_id = new ulong[10];
			public uint[] mission_progress = new uint[10];
			public uint[] slot_vanity_item_index = new uint[5];
			public Struct_accquired_char_list() {
			}
		}
		public uint result;
		public uint iap_type;
		public const uint bill_product_id__constrain_max_size = 100;
		public string bill_product_id;
		public uint product_index;
		public uint cost_cash;
		public uint cost_gold;
		public uint cost_ruby;
		public uint cost_honor;
		public const uint receiver_acct_name__constrain_max_size = 100;
		public string receiver_acct_name;
		public uint use_ticket;
		public DateTime new_time_to_free_product;
		public int accquired_gold;
		public int accquired_ruby;
		public int accquired_honor;
		public int accquired_exp;
		public DateTime time_to_max_ap;
		public const uint accquired_item_list__constrain_max_size = 25;
		public Struct_accquired_item_list[] accquired_item_list;
		public const uint accquired_char_list__constrain_max_size = 1;
		public Struct_accquired_char_list[] accquired_char_list;
		/// <summary>
		/// The header holds two string offsets and two list count/offset pairs. All four closures
		/// are queued during the header pass and run once begin_offset is set.
		/// </summary>
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();
			iap_type = reader.ReadUInt32();
			{
				long bill_product_id_offset = (long)reader.ReadUInt64();
				lazy_loading_actions.Add(new Util.runLater( () => {
					stream.Position = begin_offset + bill_product_id_offset;
					bill_product_id = Util.ReadCString(reader);
				}
				));
			}
			product_index = reader.ReadUInt32();
			cost_cash = reader.ReadUInt32();
			cost_gold = reader.ReadUInt32();
			cost_ruby = reader.ReadUInt32();
			cost_honor = reader.ReadUInt32();
			{
				long receiver_acct_name_offset = (long)reader.ReadUInt64();
				lazy_loading_actions.Add(new Util.runLater( () => {
					stream.Position = begin_offset + receiver_acct_name_offset;
					receiver_acct_name = Util.ReadCString(reader);
				}
				));
			}
			use_ticket = reader.ReadUInt32();
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				new_time_to_free_product = time;
			}
			accquired_gold = reader.ReadInt32();
			accquired_ruby = reader.ReadInt32();
			accquired_honor = reader.ReadInt32();
			accquired_exp = reader.ReadInt32();
			{
				DateTime time;
				time = DateTime.FromFileTime(0);
				try {
					time = DateTime.FromFileTime(reader.ReadInt64());
				} catch(Exception) {
				}
				time_to_max_ap = time;
			}
			int accquired_item_list_length = reader.ReadUInt16();
			long accquired_item_list_offset = (long)reader.ReadUInt64();
			accquired_item_list = new Struct_accquired_item_list[accquired_item_list_length];
			lazy_loading_actions.Add(new Util.runLater( () => {
				stream.Position = begin_offset + accquired_item_list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				for(int i = 0; i < accquired_item_list.Length; ++i) {
					accquired_item_list[i] = new Struct_accquired_item_list();
						int accquired_item_list_copy_i = i;
					accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
					accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
					accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
					{
						DateTime time;
						time = DateTime.FromFileTime(0);
						try {
							time = DateTime.FromFileTime(reader.ReadInt64());
						} catch(Exception) {
						}
						accquired_item_list[accquired_item_list_copy_i].item_expire = time;
					}
				}
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			// The second list's count and offset follow directly after the first list's pair in
			// the header.
			int accquired_char_list_length = reader.ReadUInt16();
			long accquired_char_list_offset = (long)reader.ReadUInt64();
			accquired_char_list = new Struct_accquired_char_list[accquired_char_list_length];
			// This closure runs after the item list closure. Because it sets its own position, the
			// two lists may sit in any order in the payload.
			lazy_loading_actions.Add(new Util.runLater( () => {
				stream.Position = begin_offset + accquired_char_list_offset;
				List<Util.runLater> nested_lazy_loading_actions = new List<Util.runLater>();
				for(int i = 0; i < accquired_char_list.Length; ++i) {
					accquired_char_list[i] = new Struct_accquired_char_list();
						int accquired_char_list_copy_i = i;
					accquired_char_list[accquired_char_list_copy_i].char_id = reader.ReadUInt64();
					accquired_char_list[accquired_char_list_copy_i].char_index = reader.ReadUInt32();
					accquired_char_list[accquired_char_list_copy_i].slot_item_id = new ulong[10];
					for(int slot_item_id_i = 0; slot_item_id_i < 10; ++slot_item_id_i) {
						accquired_char_list[accquired_char_list_copy_i].slot_item_id[slot_item_id_i] = reader.ReadUInt64();
					}
					// Read after the 10 slot ids. Moving this line changes the wire layout and
					// would misalign every later field.
					accquired_char_list[accquired_char_list_copy_i].max_skill_slot = reader.ReadUInt32();
					accquired_char_list[accquired_char_list_copy_i].mission_progress = new uint[10];
					for(int mission_progress_i = 0; mission_progress_i < 10; ++mission_progress_i) {
						accquired_char_list[accquired_char_list_copy_i].mission_progress[mission_progress_i] = reader.ReadUInt32();
					}
					accquired_char_list[accquired_char_list_copy_i].slot_vanity_item_index = new uint[5];
					for(int slot_vanity_item_index_i = 0; slot_vanity_item_index_i < 5; ++slot_vanity_item_index_i) {
						accquired_char_list[accquired_char_list_copy_i].slot_vanity_item_index[slot_vanity_item_index_i] = reader.ReadUInt32();
					}
				}
				foreach(Util.runLater lazy in nested_lazy_loading_actions) {
					lazy();
				}
			}
			));

			// The queue runs in this order: product id string, receiver name string, item list,
			// character list.
			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}
	/// <summary>
	/// Decodes a reply carrying only a 4-byte result code.
	/// </summary>
	public class Recv_MC_RegisterPushRes {
		public Recv_MC_RegisterPushRes() {
		}
		static public string GetPacketName() {
			return "MC_REGISTER_PUSH_RES";
		}

		virtual public ushort _Type { get{return Type;} }
		virtual public string _Name { get{return GetPacketName();} }
		public static ushort Type = 1570;
		public uint result;
		public void Read(byte[] data, int size) {
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream);
			List<Util.runLater> lazy_loading_actions = new List<Util.runLater>();
			long begin_offset = 0;

			result = reader.ReadUInt32();

			begin_offset = stream.Position;
			foreach(Util.runLater lazy in lazy_loading_actions) {
				lazy();
			}
		}
	}

} // namespace cl_ms
