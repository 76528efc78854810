/*
 * Received message ids run in sequence from 4500, apart from the 4000 block that Send uses.
 */
namespace velrilia
{
    public enum Recv
    {
        RMC_KEEP_ALIVE_RES = 4500,
        RMC_REGISTER_ROOM_RES = 4501,
        RMC_UNREGISTER_ROOM_RES = 4502,
        RMC_NOTIFY_ROOM_RESULT_RES = 4503,
        RMC_MS_ROOM_RESULT_NTF = 4504,
        RMC_MS_ALLOC_ROOM_RES = 4505,
        RMC_ALLOC_ROOM_NTF = 4506,
        RMC_READY_ROOM_RES = 4507,
        RMC_MS_READY_ROOM_NTF = 4508,
    }
}
