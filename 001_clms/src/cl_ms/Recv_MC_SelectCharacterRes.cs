/*
 * Decodes the character-selection reply as a fixed 12-byte little-endian record: a 4-byte result
 * followed by the 8-byte id of the current character.
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_SelectCharacterRes
	{
		public static string GetPacketName() { return "MC_SELECT_CHARACTER_RES"; }
		public static ushort Type = 1507;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public ulong	curr_char_id;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			{
                // A buffer shorter than 12 bytes makes one of these reads throw
                // EndOfStreamException, which Read does not catch.
                result = reader.ReadUInt32();
				curr_char_id = reader.ReadUInt64();
			}
			long dataSize = stream.Position;
			foreach (var off_r in off_rs)
				off_r();
		}
	};
};
