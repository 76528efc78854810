using System;
using System.IO;
using System.Diagnostics;


namespace velrilia
{

	//sz:CRM_NOTIFY_ROOM_RESULT_REQ_SIZE
	public class Send_CRM_NotifyRoomResultReq: ISend
	{
		public  UInt32 room_id;
		public  UInt32 win_team;
		public  UInt32 close_room;
		public const uint user_list__constrain_max_size = 32;
		public Struct_user_list[] user_list;

		public class Struct_user_list {
			public  UInt32 team;
			public  UInt64 acct_id;
			public  UInt32 score;
		};



		//메시지 네임
		public static string GetPacketName()
		{
			return "CRM_NOTIFY_ROOM_RESULT_REQ";
		}


        public static ushort Type = 4003; //0x0FA3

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
			//sizeof(CF_UInt32)					room_id;

			bodyWriter.Write(room_id);


			//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
			//sizeof(CF_UInt32)					win_team;

			bodyWriter.Write(win_team);


			//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
			//sizeof(CF_UInt32)					close_room;

			bodyWriter.Write(close_room);


	
			if (user_list == null) user_list = new Struct_user_list[0]; //array에 null들어오면 0size 빈 array를 생성해서 넣어준다.

			//check upper limit					
			Trace.Assert(user_list.Length <= user_list__constrain_max_size);


			// Body after the three uints: 2-byte count, 8-byte offset 0, then 16-byte user
			// records.
			bodyWriter.Write((UInt16) user_list.Length); //allocated item count



			bodyWriter.Write((UInt64) remainderFixedAreaSize); //data write offset 지정
			// Each user takes 4+8+4 = 16 bytes; e.g. the 32-user limit gives 512 bytes.
			remainderFixedAreaSize = remainderFixedAreaSize + (sizeof(UInt32) + sizeof(UInt64) + sizeof(UInt32))*user_list.Length;


			BinaryWriter remainderWriter_user_list = remainderWriter;
			
			MemoryStream remainderFixedMs_user_list = new System.IO.MemoryStream();
			BinaryWriter remainderFixedWriter_user_list = new System.IO.BinaryWriter(remainderFixedMs_user_list);
				
			int remainderFixedAreaSizeOffset_user_list = remainderFixedAreaSize;



			for (int i=0; i<user_list.Length; ++i) {

				//************************
				//** STRUCT: Struct_user_list
				//************************


				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					user_list[].team;
				remainderWriter_user_list.Write(user_list[i].team);


				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt64)					user_list[].acct_id;
				remainderWriter_user_list.Write(user_list[i].acct_id);
				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					user_list[].score;
				remainderWriter_user_list.Write(user_list[i].score);

			}

			// Records hold no strings, so this area stays empty and the block is skipped.
			if (remainderFixedAreaSizeOffset_user_list > remainderFixedAreaSize) {
				remainderWriter_user_list.Write(remainderFixedMs_user_list.ToArray());
			}

			remainderFixedAreaSize = remainderFixedAreaSizeOffset_user_list;

			remainderFixedMs_user_list = null;
			remainderFixedWriter_user_list = null;
			//variable length data
			//--> fixed area에 char* byte_value; 만 정의해 두고 test_send_with_zero_or_null_pointer()

			if (remainderFixedAreaSize > 0) {
				bodyWriter.Write(remainderMs.ToArray());
			}
		


			return bodyMs.ToArray();
		}

	}

}
