using System;
using System.IO;


namespace velrilia
{

	//sz:CRM_KEEP_ALIVE_REQ_SIZE
	public class Send_CRM_KeepAliveReq: ISend
	{
		/// <summary>
		/// Sent as a FILETIME; the reply returns it in client_time so the round trip can be
		/// measured.
		/// </summary>
		public DateTime client_time;


		//메시지 네임
		public static string GetPacketName()
		{
			return "CRM_KEEP_ALIVE_REQ";
		}


        public static ushort Type = 4000; //0x0FA0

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
				
			// Stays 0 here, so no variable-length area follows the fixed fields.
			int remainderFixedAreaSize = 0;


			//************************
			//** STRUCT: body
			//************************


			//체력 약 20년... unl64를 써볼까 했으나 클라마다 다른값이 올 수 있으므로 uint64를 쓴다.
			//sizeof(CF_UInt64)					client_time;

			bodyWriter.Write(this.client_time.ToFileTime());


			
			//variable length data
			//--> fixed area에 char* byte_value; 만 정의해 두고 test_send_with_zero_or_null_pointer()

			if (remainderFixedAreaSize > 0) {
				bodyWriter.Write(remainderMs.ToArray());
			}
		


			return bodyMs.ToArray();
		}

	}

}
