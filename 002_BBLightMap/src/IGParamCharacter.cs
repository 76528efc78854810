/*
 * Per-player character parameters, convertible to a Forge serializable class and settable from
 * ParamPlayerData.
 */
using UnityEngine;

public interface IGParamCharacter : IGParam
{
	uint team { get; }
	int UserId { get; }
	int charId { get; }
	int skinId { get; }
	int playerLevel { get; }
	int weaponId { get; }
	/// <summary>
	/// Both skill card lists are strings, not arrays.
	/// </summary>
	string SkillCardIdList { get; }
	string SkillCardLvList { get; }

	BeardedManStudios.Network.ForgeSerializableClass GetDataClass();
	void SetPlayerData( ParamPlayerData data );
}
