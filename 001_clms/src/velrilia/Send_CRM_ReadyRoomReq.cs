using System;
using System.IO;


namespace velrilia
{

	//sz:CRM_READY_ROOM_REQ_SIZE
	public class Send_CRM_ReadyRoomReq: ISend
	{
		public  UInt32 room_id;



		//메시지 네임
		public static string GetPacketName()
		{
			return "CRM_READY_ROOM_REQ";
		}


        public static ushort Type = 4005; //0x0FA5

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



			//variable length data
			//--> fixed area에 char* byte_value; 만 정의해 두고 test_send_with_zero_or_null_pointer()

			if (remainderFixedAreaSize > 0) {
				bodyWriter.Write(remainderMs.ToArray());
			}
		


			return bodyMs.ToArray();
		}

	}

}
