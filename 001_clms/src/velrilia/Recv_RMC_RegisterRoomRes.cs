/*
 * Decodes the register-room reply, which has a fixed part (result, conn_id, a 16-bit room count
 * and a 64-bit offset) and then a data area that the offset points into. Offsets count from the
 * end of the fixed part, so a queued step reads the room array once that position is known. Each
 * room's ip is a zero-terminated string reached through its own offset.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace velrilia
{

	//sz:RMC_REGISTER_ROOM_RES_SIZE
	public class Recv_RMC_RegisterRoomRes
	{
		public  UInt32 result;
		public  UInt64 conn_id;
		public const uint registered_room_list__constrain_max_size = 64;
		public Struct_registered_room_list[] registered_room_list;

		public class Struct_registered_room_list {
			public  UInt32 room_type;
			public  UInt32 room_id;
			public const uint ip__constrain_max_size = 50;
			public String ip;
			public  UInt32 port;
			public  UInt32 local_room_id;
		};



		//메시지 네임
		public static string GetPacketName()
		{
			return "RMC_REGISTER_ROOM_RES";
		}

        public static ushort Type = 4501; //0x1195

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

        public void Read(byte[] data, int size)
        {
	        MemoryStream body_stream = new System.IO.MemoryStream(data);
	        BinaryReader reader = new System.IO.BinaryReader(body_stream);

		    List<Util.runLater> run_later = new List<Util.runLater>();

	        long begin_offset = 0;

			result = reader.ReadUInt32(); //5 s:UINT32
			conn_id = reader.ReadUInt64(); //7 s:UINT64
			UInt16 registered_room_list_item_count = reader.ReadUInt16(); //UINT32(0)
		    long registered_room_list_offset = (long)reader.ReadUInt64(); //0 always `0` if field is pointer or array

			// The count is checked before allocating, so a bad count throws InvalidDataException
			// rather than building a huge array.
			if (registered_room_list_item_count > registered_room_list__constrain_max_size)
			{
				throw new InvalidDataException("registered_room_list item count exceeds limit");
			}

			this.registered_room_list = new Struct_registered_room_list[registered_room_list_item_count];

	        // The lambda captures the variable begin_offset, not its current 0, so the jump uses
	        // the position set after the fixed part.
	        run_later.Add(() => {
	        body_stream.Position = GetCheckedPosition(begin_offset, registered_room_list_offset, data.Length);
	        List<Util.runLater> run_later_inner_item = new List<Util.runLater>();

	        for(int i = 0; i<registered_room_list.Length; ++i)
	        {
		        this.registered_room_list[i] = new Struct_registered_room_list();

		        // C# shares one i across all for-loop iterations, and without this copy every ip
		        // closure would see the final i, one past the end.
		        int registered_room_list_copy_i = i;	//lambda closure local variable copy
		        this.registered_room_list[registered_room_list_copy_i].room_type = reader.ReadUInt32(); //5 s:UINT32
		        this.registered_room_list[registered_room_list_copy_i].room_id = reader.ReadUInt32(); //5 s:UINT32
		        long registered_room_list_ip_offset = (long)reader.ReadUInt64(); //0 always `0` if field is pointer or array
		        // Jumping to an ip moves the stream, so the ips are read only after all the
		        // 24-byte item records have been read. Reading one here would misplace the next
		        // record.
		        run_later_inner_item.Add(() =>
		        {
			        body_stream.Position = GetCheckedPosition(begin_offset, registered_room_list_ip_offset, data.Length);
			        this.registered_room_list[registered_room_list_copy_i].ip =Util.ReadCString(reader); //string(0)
		        });
		        this.registered_room_list[registered_room_list_copy_i].port = reader.ReadUInt32(); //5 s:UINT32
		        this.registered_room_list[registered_room_list_copy_i].local_room_id = reader.ReadUInt32(); //5 s:UINT32
	        }

		    foreach(Util.runLater runner in run_later_inner_item)
		    {
			    runner();
		    }
            });

			// The value here is 22, from 4 + 8 + 2 + 8 bytes. With list offset 0 and two rooms,
			// the records span 22 to 69, and an ip offset of 48 means position 70.
			begin_offset = body_stream.Position;
                    
	        foreach (Util.runLater runner in run_later) {
		        runner();
	        }
          
        }

        private static long GetCheckedPosition(long begin_offset, long offset, int length)
        {
	        // An offset that lands exactly on the end passes: with 100 bytes and begin 22, offset
	        // 78 gives 100, while 79 throws.
	        if (offset < 0 || begin_offset < 0 || begin_offset > length || offset > length - begin_offset)
	        {
		        throw new InvalidDataException("field offset out of range");
	        }
	        return begin_offset + offset;
        }
          
	}

}
