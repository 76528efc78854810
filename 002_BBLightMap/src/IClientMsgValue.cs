/*
 * Store value carrying one eClientMsg client message code.
 */
using UnityEngine;

public interface IClientMsgValue : ISingleValue, IStoreValue
{
	eClientMsg ClientMsg { get; }
}
