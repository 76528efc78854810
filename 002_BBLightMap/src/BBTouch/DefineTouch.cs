/*
 * Touch enums; DirType starts at None = 1 and runs clockwise from Down to DownRight at 9.
 */
using UnityEngine;

namespace BBTouch
{
	public enum TouchScaleType
	{
		None,
		Shirink,
		Expand,
	}

	public enum DirType
	{
		None = 1,
		Down,
		DownLeft,
		Left,
		UpLeft,
		Up,
		UpRight,
		Right,
		DownRight,
	}

	public enum SideType
	{
		All,
		Left,
		Right,
	}
}
