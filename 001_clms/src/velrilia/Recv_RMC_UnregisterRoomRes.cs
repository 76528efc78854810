/*
 * Decodes the unregister-room reply body: a 32-bit result followed by a 64-bit conn_id, 12 bytes
 * read from the start of data with no offsets or nested fields.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace velrilia
{

	//sz:RMC_UNREGISTER_ROOM_RES_SIZE
	public class Recv_RMC_UnregisterRoomRes
	{
		public  UInt32 result;
		public  UInt64 conn_id;



		//메시지 네임
		public static string GetPacketName()
		{
			return "RMC_UNREGISTER_ROOM_RES";
		}

        public static ushort Type = 4502; //0x1196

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

			// Data shorter than 12 bytes makes BinaryReader throw EndOfStreamException, and result
			// stays set if at least 4 bytes were present.
			result = reader.ReadUInt32(); //5 s:UINT32
			conn_id = reader.ReadUInt64(); //7 s:UINT64

	        long end_offset = body_stream.Position;

                    
	        foreach (Util.runLater runner in run_later) {
		        runner();
	        }
          
        }
          
	}

}
