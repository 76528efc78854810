/*
 * Three enums; members without explicit values count up by one from the one before, or from zero,
 * so Layer3 is 2 and Deactivate_SkillBuffType is 12.
 */
using UnityEngine;

namespace BBEffect
{
	public enum MatEffLayer
	{
		Layer1 = 0,
		Layer2,
		Layer3,
		Layer4,
		Layer5,
	}

	public enum TransformTag
	{
		RootLocal	= 0,
		RootGroundLocal,
		RootWorld,
		RootGroundWorld,
	}

	
	public enum FxControlType
	{
		AKF_TriggerWhile_Prefab,
		AKF_Trigger_Prefab,
		AKF_Activate_Name,
		AKF_Deactivate_Name,
		Trigger_FxType,
		Trigger_Prefab,
		Trigger_Name,
		Activate_FxType,
		Deactivate_FxType,
		Activate_Name,
		Deactivate_Name,
		Activate_SkillBuffType,
		Deactivate_SkillBuffType,
	}
}
