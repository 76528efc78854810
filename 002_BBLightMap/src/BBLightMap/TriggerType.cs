/*
 * Four trigger kinds, numbered 1 to 4, with None as the default 0.
 */
using UnityEngine;

namespace BBLightMap
{
	public enum TriggerType
	{
		None = 0,
		ToneRecover,
		ToneDown,
		MapHide,
		MapRecover,
	}
}
