/*
 * Seven setting kinds, numbered implicitly from Speed at 0 to Snapshot at 6.
 */
using UnityEngine;

namespace BBAnimation
{
	public enum SetType
	{
		Speed = 0,
		Float,
		Bool,
		Int,
		Trigger,
		CrossFade,
		Snapshot,
	}
}
