/*
 * Main training entry exposing only an IsNew flag.
 */
using UnityEngine;

public interface IMainTrainingValue : ISingleValue, IStoreValue
{
	bool IsNew							{ get; }
}
