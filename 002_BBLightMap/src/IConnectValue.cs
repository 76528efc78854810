/*
 * Connection state with separate disconnect and resumed flags.
 */
using UnityEngine;

public interface IConnectValue : ISingleValue, IStoreValue
{
	bool IsDisconnect { get; }
	bool IsResumed { get; }
}
