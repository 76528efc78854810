/*
 * Mission progress held as a uint array.
 */
using UnityEngine;

public interface IMissionProgressValue : ISingleValue, IStoreValue
{
	uint[] MissionProgress { get; }
}
