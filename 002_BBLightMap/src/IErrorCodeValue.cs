/*
 * Pairs a packet type number with its cl_ms.Error code.
 */
using UnityEngine;
using cl_ms;

public interface IErrorCodeValue : ISingleValue, IStoreValue
{
	ushort PacketType { get; }
	cl_ms.Error ErrorCode { get; }
}
