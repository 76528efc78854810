/*
 * Value kinds, numbered implicitly from None 0 to AggrSliderValue 13.
 */
using UnityEngine;

namespace ValueAccess
{
	public enum ValueType
	{
		None = 0,
		GuardStaminaValue,
		SkillChargeValue,
		SkillSelectValue,
		AttackSelectValue,
		HitCounterValue,
		SpecialAttackValue,
		HPValue,
		SpinChargerValue,
		AttackRageValue,
		GuardRageValue,
		CommandInfoValue,
		CharInfoValue,
		AggrSliderValue,
	}
}
