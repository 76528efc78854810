/*
 * Store value carrying the RealyExit flag for a game exit.
 */
using UnityEngine;

public interface IExitGameValue : ISingleValue, IStoreValue
{
	bool RealyExit { get; }
}
