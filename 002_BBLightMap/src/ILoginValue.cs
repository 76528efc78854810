/*
 * Login outcome with success flag and the character count.
 */
using UnityEngine;

public interface ILoginValue : ISingleValue, IStoreValue
{
	bool IsLoginSuccess	{ get; }
	uint CharCount { get; }
}
