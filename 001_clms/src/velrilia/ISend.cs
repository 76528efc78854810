/*
 * An outgoing message exposes its numeric packet id and its bytes.
 */
namespace velrilia
{
    public interface ISend
    {
        ushort GetPacketId();
        byte[] GetBytes();
    }
}
