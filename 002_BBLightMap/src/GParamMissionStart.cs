/*
 * Carries mission setup values set in the inspector, including id, map name, round count, game
 * type and an actor uid, behind read-only properties.
 */
using UnityEngine;

public class GParamMissionStart : MonoBehaviour, IGParamMissionStart, IGParam
{
	public int missionId_;

	public string mapName_;

	public int totalRound_;

	public BBGame.GameType mode_;

	public int audienceModeActorUid_;

	public bool ForcedGridCon;

	public int missionId
	{
		get
		{
			return this.missionId_;
		}
	}

	public string mapName
	{
		get
		{
			return this.mapName_;
		}
	}

	public int TotalRound
	{
		get
		{
			return this.totalRound_;
		}
	}

	public BBGame.GameType Mode
	{
		get
		{
			return this.mode_;
		}
	}

	public int AudienceModeActorUid
	{
		get
		{
			return this.audienceModeActorUid_;
		}
	}

	public bool IsGridCon
	{
		get
		{
			// Grid control comes from the saved ControlType preference, not from ForcedGridCon; a
			// missing key or a stored 0 gives false.
			return PlayerPrefs.HasKey("ControlType") && PlayerPrefs.GetInt("ControlType") != 0;
		}
	}
}
