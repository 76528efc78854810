/*
 * Main skill entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainSkillValue : ISingleValue, IStoreValue
{
	bool IsNew							{ get; }
}
