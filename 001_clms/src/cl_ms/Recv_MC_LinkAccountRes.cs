/*
 * Decodes the account-link reply: a 28-byte header of a 4-byte result and three 8-byte offsets,
 * one per string. Each offset gets a queued closure. After the header, begin_offset becomes 28,
 * and the closures run in order, each seeking to 28 plus its offset and reading its string with
 * Util.ReadCString.
 */
using System;
using System.Collections.Generic;
namespace cl_ms
{
	public class Recv_MC_LinkAccountRes
	{
		public static string GetPacketName() { return "MC_LINK_ACCOUNT_RES"; }
		public static ushort Type = 1503;
		public virtual ushort _Type { get { return Type; } }
		public virtual string _Name { get { return GetPacketName(); } }
		public uint	result;/*MC_RESULT*/
		public const uint acct_name__constrain_max_size	/* 최대길이 */=100;
		public string	acct_name;
		public const uint nickname__constrain_max_size	/* 최대길이 */=100;
		public string	nickname;
		public const uint image_url__constrain_max_size	/* 최대길이 */=256;
		public string	image_url;
		public void Read( byte[] data, int size )
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream( data );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
			List<Util.runLater> off_rs = new List<Util.runLater>();
			long begin_offset=0;
			begin_offset = 0;

            long acct_name_offset = 0;
            result = reader.ReadUInt32();
            acct_name_offset = (long)reader.ReadUInt64();
            // The seek is deferred because the remaining header offsets must first be read in
            // sequence; seeking now would move the stream off the header.
            off_rs.Add(() => {
                stream.Position = begin_offset + acct_name_offset;
                acct_name = Util.ReadCString(reader);
            });

            long nickname_offset = 0;
            nickname_offset = (long)reader.ReadUInt64();
            off_rs.Add(() => {
                stream.Position = begin_offset + nickname_offset;
                nickname = Util.ReadCString(reader);
            });

            long image_url_offset = 0;
            image_url_offset = (long)reader.ReadUInt64();
            off_rs.Add(() => {
                stream.Position = begin_offset + image_url_offset;
                image_url = Util.ReadCString(reader);
            });

            // The closures capture begin_offset itself, so this must be set before they run. With
            // offsets 0, 10 and 20, the strings are read from bytes 28, 38 and 48.
            begin_offset = stream.Position;
            foreach (var off_r in off_rs)
				off_r();
		}
	};
};
