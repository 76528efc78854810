/*
 * Neut is 0; Up to RightUp run counterclockwise, values 1 to 8.
 */
using UnityEngine;
namespace UIJoystickCommand
{
	public enum SpinPos
	{
		Neut		= 0,
	    Up			= 1,
	    LeftUp		= 2,
	    Left		= 3,
	    LeftDown	= 4,
	    Down		= 5,
	    RightDown	= 6,
	    Right		= 7,
	    RightUp		= 8,
	};
}
