/*
 * Declares two interfaces with no code of their own, so every value and reaction here comes from
 * whichever types implement them.
 */
using UnityEngine;

namespace AutoInput
{
	public interface IAutoHandleRef
	{
		bool IsHitMotionImmune { get; }
		float FocusRatio { get; }
		float SmartRatio { get; }
		float AggressiveRatio { get; }
		float SiteRatio { get; }
		bool IsFocusedChance { get; }
		bool IsSmart { get; }
		bool IsAggressive { get; }
		bool IsOnSite { get; }
		float ReactionTime { get; }
		float AttackRagePoint { get; }
		float AttackRageRatio { get; }
		float GuardRagePoint { get; }
		float GuardRageRatio { get; }
		float RagePoint { get; }
		float RageRatio { get; }
		float SliderRatio { get; }
		/// <summary>
		/// Apart from these two signal methods, every member is a get-only property, so these are
		/// the only way to push values in through this interface.
		/// </summary>
		void OnAttackRage_Signal(float ratio, float increase);
		void OnGuardRage_Signal(float ratio, float increase);
		bool IsOwner { get; }
	}

	public interface IHandleRoutine
	{
		void OnStartPlay();
		void OnSignal(float ratio);
		float Point { get; }
		void SetValue(ASingleValue val);
		void OnIncreaseMin(float increase);
	}
}
