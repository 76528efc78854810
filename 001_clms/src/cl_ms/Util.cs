/*
 * Shared helpers for the packet classes: the euc-kr encoding used for strings on both the send and
 * receive sides, the deferred-action delegate that receive parsers queue, and readers that pull
 * zero-terminated or fixed-length strings from a BinaryReader in euc-kr, ASCII or UTF-16.
 */
using System.Collections.Generic;
using System.IO;

namespace cl_ms
{
    public class Util
    {
        /// <summary>
        /// Parameterless callback; parsers queue these to read data at offsets after the fixed
        /// fields are consumed.
        /// </summary>
        public delegate void runLater();

        public const ulong VERSION	     = 0x2a;//42
        public const ulong BUILD_VERSION = 131688821965100000;
        public const ulong SALT_UINT64   = 8256898018394598806;
        public static byte[] COMPILE_TIME_PASS_BYTES = new byte[64];
        public static System.Text.Encoding MBCS = System.Text.Encoding.GetEncoding("euc-kr");
        /// <summary>
        /// Reads bytes until a zero byte, which is consumed but not kept; running out of data makes
        /// ReadByte throw EndOfStreamException.
        /// </summary>
        public static string ReadCString(BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            byte b;
            while ((b = reader.ReadByte()) != 0)
            {
                buffer.Add(b);
            }
            return MBCS.GetString(buffer.ToArray());
        }

        public static string ReadCStringAsASCII(BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            byte b;
            while ((b = reader.ReadByte()) != 0)
            {
                buffer.Add(b);
            }
            return System.Text.Encoding.ASCII.GetString(buffer.ToArray());
        }

        /// <summary>
        /// Reads two-byte units and stops only at a 00 00 pair aligned on a unit, so a zero high
        /// byte alone does not end the string; a short stream returns the error text instead of
        /// throwing.
        /// </summary>
        public static string ReadUnicodeCString(BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            while (true)
            {
                int low = reader.BaseStream.ReadByte();
                if (-1 == low) return "[ERR] STREAM_ERROR";
            
                int high = reader.BaseStream.ReadByte();
                if (-1 == high) return "[ERR] STREAM_ERROR";
            
                if (low == 0 && high == 0) break;
                buffer.Add((byte)low);
                buffer.Add((byte)high);
            }
            return System.Text.Encoding.Unicode.GetString(buffer.ToArray());
        }

        /// <summary>
        /// Always consumes fixed_size bytes; zero padding is decoded as '\0' characters and not
        /// trimmed.
        /// </summary>
        public static string ReadFixedCString(int fixed_size, BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            int b;
            for (int i = 0; i < fixed_size; i++)
            {
                if (-1 == (b = reader.BaseStream.ReadByte())) return "[ERR] STREAM_ERROR";
                buffer.Add((byte)b);
            }
            return MBCS.GetString(buffer.ToArray());
        }

        public static string ReadFixedCStringAsASCII(int fixed_size, BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            int b;
            for (int i = 0; i < fixed_size; i++)
            {
                if (-1 == (b = reader.BaseStream.ReadByte())) return "[ERR] STREAM_ERROR";
                buffer.Add((byte)b);
            }
            return System.Text.Encoding.ASCII.GetString(buffer.ToArray());
        }

        /// <summary>
        /// fixed_size counts UTF-16 units, so a value of 4 reads 8 bytes.
        /// </summary>
        public static string ReadFixedUnicodeCString(int fixed_size, BinaryReader reader)
        {
            List<byte> buffer = new List<byte>();
            int b;
            for (int i = 0; i < fixed_size; i++)
            {
                if (-1 == (b = reader.BaseStream.ReadByte())) return "[ERR] STREAM_ERROR";
                buffer.Add((byte)b);
                if (-1 == (b = reader.BaseStream.ReadByte())) return "[ERR] STREAM_ERROR";
                buffer.Add((byte)b);
            }
            return System.Text.Encoding.Unicode.GetString(buffer.ToArray());
        }
    }
}
