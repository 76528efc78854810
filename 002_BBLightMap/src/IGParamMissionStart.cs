/*
 * Mission start parameters with map, round count, GameType mode and audience actor uid.
 */
using BBGame;
using UnityEngine;

public interface IGParamMissionStart : IGParam {
    int missionId { get; }
    string mapName { get; }
    int TotalRound { get; }
    GameType Mode { get; }
    int AudienceModeActorUid { get; }
    bool IsGridCon { get; }
}
