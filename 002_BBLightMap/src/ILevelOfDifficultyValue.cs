/*
 * Store value carrying one eLevelOfDifficulty difficulty setting.
 */
using UnityEngine;

public interface ILevelOfDifficultyValue : ISingleValue, IStoreValue
{
	eLevelOfDifficulty LevelOfDifficulty { get; }
}
