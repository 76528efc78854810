/*
 * Carries one 64-bit field; Read ignores its input and GetBytes returns null.
 */
namespace cl_ms
{
    public class PlayerList
    {
        public ulong data1;

        public void Read(byte[] data, int size)
        {

        }

        public byte[] GetBytes()
        {
            return null;
        }
    }
}
