/*
 * Routes incoming messages by type id to handler methods: Dispatch builds the matching packet
 * object, parses the raw bytes into it and passes it to the given handler, returning that
 * handler's Result. The class itself is a default handler whose every method returns
 * RESULT_NOT_IMPLEMENTED, so a subclass overrides only the messages it handles. A parse failure is
 * logged to the console and the handler is still called with whatever fields were filled.
 */
using System;
namespace velrilia
{

public class ARMToCLHandler : IRMToCLHandler
{
	public virtual Result On_RMC_KeepAliveRes(Recv_RMC_KeepAliveRes packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}
	public virtual Result On_RMC_RegisterRoomRes(Recv_RMC_RegisterRoomRes packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}
	public virtual Result On_RMC_UnregisterRoomRes(Recv_RMC_UnregisterRoomRes packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}
	public virtual Result On_RMC_NotifyRoomResultRes(Recv_RMC_NotifyRoomResultRes packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}
	public virtual Result On_RMC_AllocRoomNtf(Recv_RMC_AllocRoomNtf packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}
	public virtual Result On_RMC_ReadyRoomRes(Recv_RMC_ReadyRoomRes packet)
	{
		return Result.RESULT_NOT_IMPLEMENTED;
	}

	/// <summary>
	/// this_ can be any IRMToCLHandler implementation; Dispatch keeps no state, and size is passed
	/// unchanged to each packet's Read.
	/// </summary>
	public static Result Dispatch( IRMToCLHandler this_, ushort type, byte[] data, int size )
	{
		switch(type)
		{
			case (ushort)Recv.RMC_KEEP_ALIVE_RES: {
			var packet = new Recv_RMC_KeepAliveRes();
            // On a parse exception the handler still runs, with result set to ERR_PARSING_ERROR,
            // which the handler can check.
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = (uint)Error.ERR_PARSING_ERROR; }
			return this_.On_RMC_KeepAliveRes(packet);
			}
			case (ushort)Recv.RMC_REGISTER_ROOM_RES: {
			var packet = new Recv_RMC_RegisterRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = (uint)Error.ERR_PARSING_ERROR; }
			return this_.On_RMC_RegisterRoomRes(packet);
			}
			case (ushort)Recv.RMC_UNREGISTER_ROOM_RES: {
			var packet = new Recv_RMC_UnregisterRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = (uint)Error.ERR_PARSING_ERROR; }
			return this_.On_RMC_UnregisterRoomRes(packet);
			}
			case (ushort)Recv.RMC_NOTIFY_ROOM_RESULT_RES: {
			var packet = new Recv_RMC_NotifyRoomResultRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = (uint)Error.ERR_PARSING_ERROR; }
			return this_.On_RMC_NotifyRoomResultRes(packet);
			}
			case (ushort)Recv.RMC_ALLOC_ROOM_NTF: {
			var packet = new Recv_RMC_AllocRoomNtf();
            // This packet has no result field, so a parse failure is only logged and the handler
            // gets partly filled data, for example user_list still null or holding null entries.
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); }
			return this_.On_RMC_AllocRoomNtf(packet);
			}
			case (ushort)Recv.RMC_READY_ROOM_RES: {
			var packet = new Recv_RMC_ReadyRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = (uint)Error.ERR_PARSING_ERROR; }
			return this_.On_RMC_ReadyRoomRes(packet);
			}
		}
		// Type ids with no case are not parsed and no handler runs.
		return Result.RESULT_FALSE;
	}
}
}
