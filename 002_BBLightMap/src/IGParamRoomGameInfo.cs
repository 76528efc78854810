/*
 * Room game info; character info is fetched by account id or index.
 */
using UnityEngine;

public interface IGParamRoomGameInfo {
    uint MapID { get; }
    uint GameType { get; }
    uint RoomKey { get; }
	int UserCount { get; }

    IGParamCharacter GetCharacterInfo( ulong acctID );
	IGParamCharacter GetCharacterInfo( int index );
	void ClearPlayerInfo();
}
