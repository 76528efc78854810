/*
 * Decodes the keep-alive reply: a 4-byte result, then two 8-byte Windows file times that
 * DateTime.FromFileTime turns into local DateTime values.
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_KeepAliveRes
	{
		public static string GetPacketName() { return "MC_KEEP_ALIVE_RES"; }
		public static ushort Type = 1505;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public DateTime client_time;/*FILETIME*/
		public DateTime server_time;/*FILETIME*/
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                result = reader.ReadUInt32();
				// Preset to file time 0, so a failed read, or a value that FromFileTime rejects
				// such as a negative one, leaves this default. If only the conversion fails, the 8
				// bytes are already consumed and server_time still reads from the right place.
				client_time = DateTime.FromFileTime(0);
                try { client_time = DateTime.FromFileTime(reader.ReadInt64()); }
                catch (Exception) { }
				server_time = DateTime.FromFileTime(0);
                try { server_time = DateTime.FromFileTime(reader.ReadInt64()); }
                catch (Exception) { }
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
