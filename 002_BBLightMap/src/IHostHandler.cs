/*
 * Host room requests, each completing through an Action callback.
 */
using System;

public interface IHostHandler
{
	void ReqRegisterRoom( uint roomType, string ip, uint port, uint localRoomID, Action callback );
	void ReqUnregisterRoom( uint roomID, Action callback );
	void ReqReadyRoom( uint roomID, Action callback );
	/// <summary>
	/// Room result reports a winner team, close flag and per-user list.
	/// </summary>
	void ReqNotifyRoomResult( uint roomID, uint winTeam, uint closeRoom, velrilia.Send_CRM_NotifyRoomResultReq.Struct_user_list[] userList, Action callback );
}
