/*
 * Decodes the keep-alive reply body from the start of data: a 32-bit result, then client and
 * server times stored as 64-bit Windows file times. Only the times are guarded, so a body too
 * short for the result throws EndOfStreamException.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace velrilia
{

	//sz:RMC_KEEP_ALIVE_RES_SIZE
	public class Recv_RMC_KeepAliveRes
	{
		public  UInt32 result;
		public DateTime client_time;
		public DateTime server_time;



		//메시지 네임
		public static string GetPacketName()
		{
			return "RMC_KEEP_ALIVE_RES";
		}

        public static ushort Type = 4500; //0x1194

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
			try {
			// A negative or out-of-range file time, or a body that ends early, is caught and
			// replaced by file time zero, so one bad time does not stop the read.
			client_time = DateTime.FromFileTime(reader.ReadInt64());
			} catch (System.Exception) { client_time = DateTime.FromFileTime(0); }
			try {
			server_time = DateTime.FromFileTime(reader.ReadInt64());
			} catch (System.Exception) { server_time = DateTime.FromFileTime(0); }

	        long end_offset = body_stream.Position;

                    
	        foreach (Util.runLater runner in run_later) {
		        runner();
	        }
          
        }
          
	}

}
