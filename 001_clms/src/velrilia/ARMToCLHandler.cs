using System;
namespace velrilia
{

/// <summary>
/// Default handler. Every message returns RESULT_NOT_IMPLEMENTED until a subclass overrides its
/// method.
/// </summary>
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
	/// Builds the message for the type code and passes it to the handler. A parse failure is logged
	/// and the partly filled message is still delivered. Unknown type codes return RESULT_FALSE
	/// without calling any handler.
	/// </summary>
	public static Result Dispatch( IRMToCLHandler this_, ushort type, byte[] data, int size )
	{
		switch(type)
		{
			case 4500: {
			var packet = new Recv_RMC_KeepAliveRes();
            // On a parse error the result field is forced to 99, so a handler can tell a failed
            // read from a normal reply.
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = 99; }
			return this_.On_RMC_KeepAliveRes(packet);
			}
			case 4501: {
			var packet = new Recv_RMC_RegisterRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = 99; }
			return this_.On_RMC_RegisterRoomRes(packet);
			}
			case 4502: {
			var packet = new Recv_RMC_UnregisterRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = 99; }
			return this_.On_RMC_UnregisterRoomRes(packet);
			}
			case 4503: {
			var packet = new Recv_RMC_NotifyRoomResultRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = 99; }
			return this_.On_RMC_NotifyRoomResultRes(packet);
			}
			case 4506: {
			var packet = new Recv_RMC_AllocRoomNtf();
            // This message has no result field, so a failed read is only logged. The handler may
            // get zeroed fields or a null user list.
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); }
			return this_.On_RMC_AllocRoomNtf(packet);
			}
			case 4507: {
			var packet = new Recv_RMC_ReadyRoomRes();
            try { packet.Read( data, size ); }
            catch (Exception e) { Console.WriteLine("---- parsing error ----"); Console.WriteLine(e.Message); Console.WriteLine(e.StackTrace); Console.WriteLine("---- ------------- ----"); packet.result = 99; }
			return this_.On_RMC_ReadyRoomRes(packet);
			}
		}
		return Result.RESULT_FALSE;
	}
}
}
