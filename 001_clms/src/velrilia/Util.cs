/*
 * Holds shared helpers for packet coding: a delegate type that decoders use to queue deferred
 * reads, protocol constants, the euc-kr encoding for multibyte strings, and readers that pull
 * strings from a BinaryReader. The C-string readers stop at a zero byte, or at an aligned pair of
 * zero bytes for UTF-16. The fixed-size readers take an exact count of bytes or byte pairs and
 * keep any zeros in it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;


namespace velrilia
{
    public class Util
    {
	/// <summary>
	/// This is the signature of the deferred read steps that decoders collect in lists and run
	/// after their fixed fields are read.
	/// </summary>
	public delegate void runLater();
        
        //protocol version. 릴레이서버, CM, RM, LC등에서 체크
        public const ulong VERSION = 33;
        public const ulong BUILD_VERSION = 131688822033010000;


        //password salt값 (base64 인코딩후 TELNONOR.Util.COMPILE_TIME_PASS_BYTES 값과 xor 연산)
        public const ulong SALT_UINT64 = 329129435681811884;

        public static Encoding MBCS = Encoding.GetEncoding("euc-kr"); 
        
        // placeholder: supply the real 64 key bytes
        public static byte[] COMPILE_TIME_PASS_BYTES = new byte[64];

        static public string ReadCString(System.IO.BinaryReader reader)
        {
        	List<Byte> buffer = new List<Byte>();
            Byte ch;
        	// ReadByte throws EndOfStreamException when data ends before a zero byte; the zero
        	// itself is consumed but not kept.
        	while ( (ch = reader.ReadByte()) != 0 )
        	{
        		buffer.Add(ch);
        	}

            

            return MBCS.GetString(buffer.ToArray());

        }

        static public string ReadCStringAsASCII(System.IO.BinaryReader reader)
        {
            List<Byte> buffer = new List<Byte>();

            Byte ch;
            while ((ch = reader.ReadByte()) != 0)
            {
                buffer.Add(ch);
            }
            // Under ASCII, bytes above 127 decode to '?'.
            return Encoding.ASCII.GetString(buffer.ToArray());
        }


        //2바이트 포맷은 따로 추가할 필요가 없다. UnicodeEncoding 에서 기본적으로 from Little-Endian format to a two-byte character format.
        static public string ReadUnicodeCString(System.IO.BinaryReader reader)
        {
            List<Byte> buffer = new List<Byte>();

            while (true)
            {
                // Reads bytes, not characters: only the end of the stream gives -1.
                int first = reader.BaseStream.ReadByte();
                // A stream that ends mid-string returns this marker text instead of throwing,
                // unlike ReadCString.
                if (-1 == first)
                {
                    return ("[ERR] STREAM_ERROR");
                }

                int second = reader.BaseStream.ReadByte();
                if (-1 == second)
                {
                    return ("[ERR] STREAM_ERROR");
                }

                // Only an aligned pair of zeros ends the string; a zero byte inside one character,
                // as in 'A' stored as 41 00, does not.
                if (first==0 && second==0)
                {
                    break;
                }

                buffer.Add((byte)first);
                buffer.Add((byte)second);
            }
            // Encoding.Unicode is UTF-16 little-endian, so the pairs decode in the order they were
            // stored.
            return System.Text.Encoding.Unicode.GetString(buffer.ToArray());
        }

        static public string ReadFixedCString(int fixed_size, System.IO.BinaryReader reader)
        {
            List<Byte> buffer = new List<Byte>();

            // Reads exactly fixed_size bytes with the zero padding included, so the padding stays
            // in the returned string as '\0' chars.
            for (int i = 0; i < fixed_size; ++i)
            {
                int b = reader.BaseStream.ReadByte();
                if (-1 == b)
                {
                    // The error text replaces the whole string, and the bytes already read stay
                    // consumed.
                    return ("[ERR] STREAM_ERROR");
                }
                
                buffer.Add((byte)b);
            }
            return MBCS.GetString(buffer.ToArray());
        }

        static public string ReadFixedCStringAsASCII(int fixed_size, System.IO.BinaryReader reader)
        {
            List<Byte> buffer = new List<Byte>();

            for (int i = 0; i < fixed_size; ++i)
            {
                int b = reader.BaseStream.ReadByte();
                if (-1 == b)
                {
                    return ("[ERR] STREAM_ERROR");
                }

                buffer.Add((byte)b);
            }
            return System.Text.Encoding.ASCII.GetString(buffer.ToArray());
        }

        static public string ReadFixedUnicodeCString(int fixed_size, System.IO.BinaryReader reader)
        {
            List<Byte> buffer = new List<Byte>();

            // Here fixed_size counts characters, so 4 reads 8 bytes.
            for (int i = 0; i < fixed_size; ++i)
            {
                int first = reader.BaseStream.ReadByte();
                if (-1 == first)
                {
                    return ("[ERR] STREAM_ERROR");
                }
                buffer.Add((byte)first);

                int second = reader.BaseStream.ReadByte();
                if (-1 == second)
                {
                    return ("[ERR] STREAM_ERROR");
                }
                buffer.Add((byte)second);
            }
            return System.Text.Encoding.Unicode.GetString(buffer.ToArray());
        }


    }

}
