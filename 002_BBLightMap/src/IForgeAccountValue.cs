/*
 * Forge account data holding the anvil power as uint.
 */
using UnityEngine;

public interface IForgeAccountValue : ISingleValue, IStoreValue
{
	uint AnvilPower	{get;}
}
