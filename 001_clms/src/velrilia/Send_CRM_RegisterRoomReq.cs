using System;
using System.IO;
using System.Diagnostics;


namespace velrilia
{

	//sz:CRM_REGISTER_ROOM_REQ_SIZE
	public class Send_CRM_RegisterRoomReq: ISend
	{
		/// <summary>
		/// Body layout: 8-byte version, 2-byte count, 8-byte offset, then per room a 24-byte fixed
		/// record, then all ip strings.
		/// </summary>
		public  UInt64 protocol_version;
		public const uint room_list__constrain_max_size = 64;
		public Struct_room_list[] room_list;

		public class Struct_room_list {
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
			return "CRM_REGISTER_ROOM_REQ";
		}


        public static ushort Type = 4001; //0x0FA1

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

		public virtual byte[] GetBytes()
		{

			MemoryStream bodyMs = new System.IO.MemoryStream();
			BinaryWriter bodyWriter = new System.IO.BinaryWriter(bodyMs);
			

			MemoryStream remainderMs = new System.IO.MemoryStream();
			BinaryWriter remainderWriter = new System.IO.BinaryWriter(remainderMs);
				
			int remainderFixedAreaSize = 0;


			//************************
			//** STRUCT: body
			//************************


			//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
			//sizeof(CF_UInt64)					protocol_version;

			bodyWriter.Write(protocol_version);


		
			//***********************
			//** field: room_list[0].ip
			//** sizeof_field: ip[50]
			//***********************
			if (room_list == null) room_list = new Struct_room_list[0]; //array에 null들어오면 0size 빈 array를 생성해서 넣어준다.

			//check upper limit					
			Trace.Assert(room_list.Length <= room_list__constrain_max_size);


			// A count above 64 only trips Trace.Assert; the cast to UInt16 itself wraps at 65536.
			bodyWriter.Write((UInt16) room_list.Length); //allocated item count



			// The array offset is written before being advanced, so the room records start at
			// offset 0 of the area after the fixed fields.
			bodyWriter.Write((UInt64) remainderFixedAreaSize); //data write offset 지정
			// Each room takes 4+4+8+4+4 = 24 bytes; e.g. 3 rooms reserve 72 bytes before the first
			// ip string.
			remainderFixedAreaSize = remainderFixedAreaSize + (sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt64) + sizeof(UInt32) + sizeof(UInt32))*room_list.Length;


			BinaryWriter remainderWriter_room_list = remainderWriter;
			
			MemoryStream remainderFixedMs_room_list = new System.IO.MemoryStream();
			BinaryWriter remainderFixedWriter_room_list = new System.IO.BinaryWriter(remainderFixedMs_room_list);
				
			// String offsets start right after all fixed room records.
			int remainderFixedAreaSizeOffset_room_list = remainderFixedAreaSize;



			for (int i=0; i<room_list.Length; ++i) {

				//************************
				//** STRUCT: Struct_room_list
				//************************


				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					room_list[].room_type;
				remainderWriter_room_list.Write(room_list[i].room_type);


				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					room_list[].room_id;
				remainderWriter_room_list.Write(room_list[i].room_id);



				//***********************
				//** field: room_list[i].ip
				//** sizeof_field: ip[50]
				//***********************
				if (room_list[i].ip == null) room_list[i].ip = ""; //string에 null들어오면 0size string을 생성해서 넣어준다.


				//check upper limit					
				Trace.Assert(room_list[i].ip.Length <= Struct_room_list.ip__constrain_max_size);



				// This offset points at where this room's ip string will land, counted from the
				// start of the trailing area.
				remainderWriter_room_list.Write((UInt64) remainderFixedAreaSizeOffset_room_list); //data write offset 지정


				byte[] ip_bytes = Util.MBCS.GetBytes(room_list[i].ip);
				remainderFixedWriter_room_list.Write(ip_bytes);
				remainderFixedWriter_room_list.Write((byte)0); //write null-char


				remainderFixedAreaSizeOffset_room_list = remainderFixedAreaSizeOffset_room_list + ip_bytes.Length+1;



				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					room_list[].port;
				remainderWriter_room_list.Write(room_list[i].port);
				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					room_list[].local_room_id;
				remainderWriter_room_list.Write(room_list[i].local_room_id);

			}

			// Strings go after every fixed record, which keeps the offsets written in the loop
			// correct.
			if (remainderFixedAreaSizeOffset_room_list > remainderFixedAreaSize) {
				remainderWriter_room_list.Write(remainderFixedMs_room_list.ToArray());
			}

			remainderFixedAreaSize = remainderFixedAreaSizeOffset_room_list;

			remainderFixedMs_room_list = null;
			remainderFixedWriter_room_list = null;
			//variable length data
			//--> fixed area에 char* byte_value; 만 정의해 두고 test_send_with_zero_or_null_pointer()

			if (remainderFixedAreaSize > 0) {
				bodyWriter.Write(remainderMs.ToArray());
			}
		


			return bodyMs.ToArray();
		}

	}

}
