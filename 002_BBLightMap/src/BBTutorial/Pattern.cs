/*
 * Patterns numbered 0 to 22; each of the three touch sections has an Enter, an On and a Leave
 * member, in that order.
 */
using UnityEngine;

namespace BBTutorial
{
	public enum Pattern
	{
		None = 0,
		OnNextDialog,
		DoAttack,
		OnAttackStart,
		OnHit,
		OnTargeted,
		OnBeHit,
		OnCharStateChange,
		EnterNormalTouchSection,
		OnNormalTouch,
		LeaveNormalTouchSection,
		EnterHitTouchSection,
		OnHitTouch,
		LeaveHitTouchSection,
		EnterLateTouchSection,
		OnLateTouch,
		LeaveLateTouchSection,
		OnDoubleTouch,
		ComboReady,
		ComboStart,
		ComboEnd,
		HudFinalSlotPressed,
		HudSkillChargePressed,
	}
}
