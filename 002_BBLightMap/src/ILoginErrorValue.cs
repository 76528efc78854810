/*
 * Store value carrying the cl_ms.Error from a login attempt.
 */
using UnityEngine;
using cl_ms;

public interface ILoginErrorValue : ISingleValue, IStoreValue
{
	cl_ms.Error LoginError { get; }
}
