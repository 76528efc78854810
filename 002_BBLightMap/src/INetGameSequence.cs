/*
 * Network game sequence with one OnBroadcasrSnapshot hook for broadcasting snapshots.
 */
using BBGame;
using UnityEngine;

public interface INetGameSequence
{
	void OnBroadcasrSnapshot();
}
