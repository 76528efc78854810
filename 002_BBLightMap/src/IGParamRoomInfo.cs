/*
 * Room info with type, IP and port, both room ids and player count.
 */
using UnityEngine;

public interface IGParamRoomInfo
{
	uint RoomType { get; }
	string IP { get; }
	uint Port { get; }
	uint LocalRoomID { get; }
	uint RoomID { get; }
	int PlayerCount { get; }
}
