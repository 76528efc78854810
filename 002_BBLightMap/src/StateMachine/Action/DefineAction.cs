/*
 * MessageParameterType2 repeats MessageParameterType's values 0 to 5 and adds SysObject 6 and Bool
 * 7, so casting between them keeps the shared members.
 */
using UnityEngine;

namespace StateMachine.Action
{
	public enum CalcSkillChargeParameterType
	{
		SetCharged = 0,
		CalcFromEnemy,
	}

	public enum MessageParameterType
	{
		None = 0,
		Int,
		Float,
		String,
		Object,
		Vector3,
	}

	public enum MessageParameterType2
	{
		None = 0,
		Int,
		Float,
		String,
		Object,
		Vector3,
		SysObject,
		Bool,
	}
}
