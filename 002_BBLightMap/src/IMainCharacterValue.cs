/*
 * Main character entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainCharacterValue : ISingleValue, IStoreValue
{
	bool IsNew							{ get; }
}
