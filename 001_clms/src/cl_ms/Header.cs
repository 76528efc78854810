/*
 * Frames messages as a 16-bit total size and a 16-bit body type, then the body, and checks that a
 * buffer holds a whole message.
 */
using System;
using System.IO;

namespace cl_ms
{
    public class Header
    {
        public ushort sizeWhole;
        public ushort typeBody;

        /// <summary>
        /// sizeWhole includes the 4 header bytes: a 24-byte body gives 28, and a null body gives 4.
        /// </summary>
        public static byte[] GetBytes(ushort typeBody, byte[] body = null)
        {
            ushort sizeWhole = 4;
            if (body != null)
            {
                sizeWhole += ((ushort)body.Length);
            }

            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write(sizeWhole);
            writer.Write(typeBody);
            if (body != null)
            {
                writer.Write(body);
            }
            return ms.ToArray();
        }

        public bool Read(byte[] data, int size)
        { //@important error handling.
            if (size < 4) { return false; }

            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream);
            sizeWhole = reader.ReadUInt16();
            typeBody = reader.ReadUInt16();
            // Returns false when fewer bytes arrived than the header declares; both fields stay
            // set either way.
            if (size < sizeWhole) { return false; }
            return true;
        }
    }
}
