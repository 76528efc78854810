/*
 * Mission entry with index, group, boss monster code and unlock flag.
 */
using UnityEngine;

public interface IMissionValue : ISingleValue, IStoreValue
{
	uint MissionIndex			{ get; }
	uint MissionGroup			{ get; }
	string BossMonsterCode		{ get; }
	bool isUnlock				{ get; }
}
