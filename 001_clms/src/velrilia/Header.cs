/*
 * Frames packets with a four-byte header: a 16-bit total size that counts the header itself, then
 * a 16-bit type, both written little-endian by BinaryWriter. GetBytes builds header plus body for
 * sending, and Read parses the header back and checks that the whole packet is present.
 */
using System.IO;


namespace velrilia
{
    public class Header
    {
        public ushort sizeWhole;
 		public ushort typeBody;



        static public byte[] GetBytes(ushort typeBody, byte[] body = null)
        {
			// The header alone is 4 bytes, so a 10-byte body makes 14.
			ushort sizeWhole = 4;
	        if (null != body)
	        {
		        sizeWhole = (ushort) (sizeWhole + body.Length);
	        }

	        MemoryStream ms = new System.IO.MemoryStream();
		    BinaryWriter writer = new System.IO.BinaryWriter(ms);

			writer.Write(sizeWhole);
		    writer.Write(typeBody);
		    if (null != body)
		    {
			    writer.Write(body);
		    }

			byte[] sendBytes = ms.ToArray();

            return sendBytes;
        }
        
        public bool Read(byte[] data, int size)
        {

            if (size < 4) 
            {
                return false;
            }


			MemoryStream ms = new System.IO.MemoryStream(data);
			BinaryReader reader = new System.IO.BinaryReader(ms);

			this.sizeWhole = reader.ReadUInt16();
	        this.typeBody = reader.ReadUInt16();

	        if (size < sizeWhole)
	        {
		        return false;
	        }

    	    return true;
        }       

    }
}
