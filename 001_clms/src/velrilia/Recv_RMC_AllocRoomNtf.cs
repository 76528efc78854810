/*
 * Parses a room-allocation notice: six 4-byte room fields, then a 2-byte user count and an 8-byte
 * offset to the user array, making a 34-byte fixed part. Reads that jump to offsets are queued as
 * delegates and run after the fixed part, with every offset taken relative to the end of that
 * part; each user entry is 160 bytes, and its name is stored elsewhere by offset.
 */
namespace velrilia
{

using System;
using System.IO;
using cl_ms;
using System.Collections.Generic;

public class Recv_RMC_AllocRoomNtf
{
	public static ushort Type = 4506;

	public class Struct_user_list
	{
		public uint team;
		public ulong acct_id;
		public const uint acct_name__constrain_max_size = 50;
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
	};
	public uint room_id;
	public uint room_type;
	public uint ms_room_no;
	public uint map_id;
	public uint game_type;
	public uint room_key;
	public const uint user_list__constrain_max_size = 32;
	public Struct_user_list[] user_list;

public static string GetPacketName() { return "RMC_ALLOC_ROOM_NTF"; }
public virtual ushort _Type { get { return Type; } }
public virtual string _Name { get { return GetPacketName(); } }

public void Read(byte[] data, int size)
{
    MemoryStream stream = new MemoryStream(data);
    BinaryReader reader = new BinaryReader(stream);
    List<Util.runLater> laterToRun = new List<Util.runLater>();

    // Set after the fixed fields are read, before any queued delegate runs; the closures capture
    // the variable, so they see 34, not 0.
    long begin_offset = 0;

			room_id = reader.ReadUInt32();
			room_type = reader.ReadUInt32();
			ms_room_no = reader.ReadUInt32();
			map_id = reader.ReadUInt32();
			game_type = reader.ReadUInt32();
			room_key = reader.ReadUInt32();
int user_list__reserved_size = reader.ReadUInt16();
long user_list_offset = (long)reader.ReadUInt64();
// A count above 32 is rejected before the array is allocated; an offset of 2^63 or more turns
// negative in the cast and fails the range check.
if (user_list__reserved_size > user_list__constrain_max_size)
	throw new InvalidDataException("user_list count exceeds " + user_list__constrain_max_size);
if (user_list_offset < 0 || user_list_offset > stream.Length)
	throw new InvalidDataException("user_list offset out of range");
user_list = new Struct_user_list[user_list__reserved_size];
laterToRun.Add(delegate{
	stream.Position = begin_offset + user_list_offset;
	List<Util.runLater> innerLaterToRun = new List<Util.runLater>();

for(int i = 0 ; i < user_list.Length; i++)
{
	user_list[i] = new Struct_user_list();
	// A per-iteration copy, so each queued name read stores into its own entry instead of using
	// the final loop index.
	int user_list_copy_i = i;
	user_list[user_list_copy_i].team = reader.ReadUInt32();
	user_list[user_list_copy_i].acct_id = reader.ReadUInt64();
	long user_list_acct_name_offset = (long)reader.ReadUInt64();
	if (user_list_acct_name_offset < 0 || user_list_acct_name_offset > stream.Length)
		throw new InvalidDataException("acct_name offset out of range");
	// Names are read after all entries, because each one jumps the stream to begin_offset plus its
	// offset and would break the sequential entry reads.
	innerLaterToRun.Add(delegate {
		stream.Position = begin_offset + user_list_acct_name_offset;

	user_list[user_list_copy_i].acct_name = Util.ReadCString(reader);
	});
	user_list[user_list_copy_i].curr_ladder_pt = reader.ReadUInt32();
	user_list[user_list_copy_i].arena_tier = reader.ReadUInt32();
	user_list[user_list_copy_i].acct_level = reader.ReadUInt32();
	user_list[user_list_copy_i].char_index = reader.ReadUInt32();
	user_list[user_list_copy_i].char_level = reader.ReadUInt32();
user_list[user_list_copy_i].item_index = new uint[5];
for(int j = 0 ; j < 5; j++)
{
	user_list[user_list_copy_i].item_index[j] = reader.ReadUInt32();
}
user_list[user_list_copy_i].item_level = new uint[5];
for(int j = 0 ; j < 5; j++)
{
	user_list[user_list_copy_i].item_level[j] = reader.ReadUInt32();
}
user_list[user_list_copy_i].item_skill_index = new uint[10];
for(int j = 0 ; j < 10; j++)
{
	user_list[user_list_copy_i].item_skill_index[j] = reader.ReadUInt32();
}
user_list[user_list_copy_i].item_skill_level = new uint[10];
for(int j = 0 ; j < 10; j++)
{
	user_list[user_list_copy_i].item_skill_level[j] = reader.ReadUInt32();
}
}

// Runs here, once the stream has passed every entry; with two users and an array offset of 0, the
// entries cover bytes 34 to 353.
foreach(var run in innerLaterToRun)
{
	run.Invoke();
}
});
begin_offset = stream.Position;

        foreach (var run in laterToRun)
        {
            run.Invoke();
        }
    }
}
}
