/*
 * Main inventory entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainInventoryValue : ISingleValue, IStoreValue
{
	bool IsNew							{ get; }
}
