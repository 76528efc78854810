/*
 * Decodes the room result reply body as five little-endian fields read back to back from the start
 * of data: result, a 64-bit conn_id, then room_id, win_team and close_room as 32-bit values, 24
 * bytes in all.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace velrilia
{

	//sz:RMC_NOTIFY_ROOM_RESULT_RES_SIZE
	public class Recv_RMC_NotifyRoomResultRes
	{
		public  UInt32 result;
		public  UInt64 conn_id;
		public  UInt32 room_id;
		public  UInt32 win_team;
		public  UInt32 close_room;



		//메시지 네임
		public static string GetPacketName()
		{
			return "RMC_NOTIFY_ROOM_RESULT_RES";
		}

        public static ushort Type = 4503; //0x1197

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

			result = reader.ReadUInt32(); //5 s:UINT32
			// Bytes 4 to 11. A shorter buffer throws EndOfStreamException at the first field that
			// does not fit, and the fields read before it stay set.
			conn_id = reader.ReadUInt64(); //7 s:UINT64
			room_id = reader.ReadUInt32(); //5 s:UINT32
			win_team = reader.ReadUInt32(); //5 s:UINT32
			close_room = reader.ReadUInt32(); //5 s:UINT32

	        long end_offset = body_stream.Position;

                    
	        foreach (Util.runLater runner in run_later) {
		        runner();
	        }
          
        }
          
	}

}
