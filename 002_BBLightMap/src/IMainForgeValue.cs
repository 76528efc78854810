/*
 * Main forge entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainForgeValue : ISingleValue, IStoreValue
{
	bool IsNew { get; }
}
