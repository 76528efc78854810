/*
 * Holds only the room master server IP string.
 */
using UnityEngine;

public interface IGParamRoomMasterServerInfo
{
	string IP { get; }
}
