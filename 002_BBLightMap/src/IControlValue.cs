/*
 * Store value holding a single integer control type.
 */
using UnityEngine;

public interface IControlValue : ISingleValue, IStoreValue
{
	int Type { get; }
}
