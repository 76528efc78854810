using System;
using System.IO;
using System.Diagnostics;


namespace velrilia
{

	//sz:CRM_UNREGISTER_ROOM_REQ_SIZE
	public class Send_CRM_UnregisterRoomReq: ISend
	{
		public const uint room_list__constrain_max_size = 64;
		public Struct_room_list[] room_list;

		public class Struct_room_list {
			public  UInt32 room_id;
		};



		//메시지 네임
		public static string GetPacketName()
		{
			return "CRM_UNREGISTER_ROOM_REQ";
		}


        public static ushort Type = 4002; //0x0FA2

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


			if (room_list == null) room_list = new Struct_room_list[0]; //array에 null들어오면 0size 빈 array를 생성해서 넣어준다.

			//check upper limit					
			Trace.Assert(room_list.Length <= room_list__constrain_max_size);


			// Body layout: 2-byte count, 8-byte offset 0, then one 4-byte room id per entry.
			bodyWriter.Write((UInt16) room_list.Length); //allocated item count



			bodyWriter.Write((UInt64) remainderFixedAreaSize); //data write offset 지정
			// 4 bytes per room; e.g. 5 rooms give a 20-byte trailing area.
			remainderFixedAreaSize = remainderFixedAreaSize + sizeof(UInt32)*room_list.Length;


			BinaryWriter remainderWriter_room_list = remainderWriter;
			
			MemoryStream remainderFixedMs_room_list = new System.IO.MemoryStream();
			BinaryWriter remainderFixedWriter_room_list = new System.IO.BinaryWriter(remainderFixedMs_room_list);
				
			int remainderFixedAreaSizeOffset_room_list = remainderFixedAreaSize;



			for (int i=0; i<room_list.Length; ++i) {

				//************************
				//** STRUCT: Struct_room_list
				//************************


				//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
				//sizeof(CF_UInt32)					room_list[].room_id;
				remainderWriter_room_list.Write(room_list[i].room_id);

			}

			// Never true here, since no strings are added; the offset equals the reserved size.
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
