/*
 * Delegate types for connect, disconnect and receive callbacks carrying byte data.
 */
namespace ElsaTec
{
	public delegate void CallbackConnected();
	public delegate void CallbackDisconnected();
	public delegate void CallbackReceive(byte[] data, int size);
}
