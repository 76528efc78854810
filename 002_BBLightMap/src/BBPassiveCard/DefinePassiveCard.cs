/*
 * Passive card contracts: eighteen one-flag interfaces, each flag an occurrence or an immunity, an
 * aggregate state interface that repeats all of those flags alongside coefficients, two handler
 * interfaces and two card enums. Nothing here has a body, so values and timing come from
 * implementers.
 */
using UnityEngine;

namespace BBPassiveCard
{
	public interface IBleedImmune
	{
		bool BleedImmune { get; }
	}

	public interface IBleedOccur
	{
		bool BleedOccur { get; }
	}

	public interface IConcentrationOccur
	{
		bool ConcentrationOccur { get; }
	}

	public interface ICriImmune
	{
		bool CriImmune { get; }
	}

	public interface ICriTicalOccur
	{
		bool CriticalOccur { get; }
	}

	public interface IDeffStunOccur
	{
		bool DeffStunOccur { get; }
	}

	public interface IDominateImmune
	{
		bool DominateImmune { get; }
	}

	public interface IDominateOccur
	{
		bool DominateOccur { get; }
	}

	public interface IHitMotionImmune
	{
		bool HitMotionImmune { get; }
	}

	public interface IIgnoreArmorOccur
	{
		bool IgnoreArmorOccur { get; }
	}

	/// <summary>
	/// Does not inherit the one-flag interfaces, only redeclares their eighteen properties with the
	/// same names and types. An implementer is not an ICriImmune or IBleedOccur unless it lists
	/// them too, though one public property then satisfies both.
	/// </summary>
	public interface IPassiveState
	{
		bool CriticalOccur { get; }
		bool VampiricOccur { get; }
		bool DominateOccur { get; }
		bool BleedOccur { get; }
		bool SlowOccur { get; }
		bool IgnoreArmorOccur { get; }
		bool DeffStunOccur { get; }
		bool ThornsOccur { get; }
		bool ConcentrationOccur { get; }
		bool HasCriticalOccur { get; }
		bool HasVampiricOccur { get; }
		bool HasDominateOccur { get; }
		bool HasBleedOccur { get; }
		bool HasSlowOccur { get; }
		bool HasDoubleStunGuageOccur { get; }
		bool HasDeffStunOccur { get; }
		bool HasThornsOccur { get; }
		bool HasConcentrationOccur { get; }
		float Concentration { get; }
		float ConcenCoef { get; }
		float NormalDamCoef { get; }
		float ComboDamCoef { get; }
		float UltDamCoef { get; }
		int HasUltimate { get; }
		float VampRatioAdd { get; }
		float BleedRatioAdd { get; }
		float ThornsRatioAdd { get; }
		float StandardDamAdd { get; }
		float CriDamAdd { get; }
		float PierceDamAdd { get; }
		float SlowTimeAdd { get; }
		float ProvokeAdd { get; }
		float ArmorAdd { get; }
		float PierceArmorAdd { get; }
		float HpAdd { get; }
		float TrueDeffRatio { get; }
		int BaseCriRatePer { get; }
		int BaseVampRatePer { get; }
		int BaseBleedRatePer { get; }
		int BaseThornsRatePer { get; }
		bool CriImmune { get; }
		bool VampImmune { get; }
		bool DominateImmune { get; }
		bool BleedImmune { get; }
		bool ThornsImmune { get; }
		bool PierceImmune { get; }
		bool SlowImmune { get; }
		bool ProvokeImmune { get; }
		bool HitMotionImmune { get; }
	}

	public interface IPierceImmune
	{
		bool PierceImmune { get; }
	}

	public interface IProvokeImmune
	{
		bool ProvokeImmune { get; }
	}

	public interface ISlowImmune
	{
		bool SlowImmune { get; }
	}

	public interface ISlowOccur
	{
		bool SlowOccur { get; }
	}

	public interface IThornsImmune
	{
		bool ThornsImmune { get; }
	}

	public interface IThornsOccur
	{
		bool ThornsOccur { get; }
	}

	public interface IVampImmune
	{
		bool VampImmune { get; }
	}

	public interface IVampiricOccur
	{
		bool VampiricOccur { get; }
	}

	public interface OwnPassiveHandle
	{
		void OnStartPlay();
		void OnDominated(bool b);
		void OnProvoked(float val);
		void OnUltimateCheck(IAttackInfo _info);
		bool BeforeOnAttacked(IAttackInfo attackinfo);
		void CoolTimeAdd(float t, bool onTemp);
		void CoolTimeAddRatio(float r, bool onTemp);
		void CoolTimeRecover();
		/// <summary>
		/// Optional parameter values are filled in at the call site from the type the caller uses,
		/// so a call through this interface that omits them passes mask 0 and and true, whatever
		/// defaults an implementation declares.
		/// </summary>
		void AddAmplifyRatio(float r, int mask = 0, bool and = true);
		void PostOnConsume(IHitInfo _info);
		void PostOnHit(IHitInfo _info);
	}

	public interface OwnStickerHandle
	{
		void OnReleaseSticker(int mask);
		/// <summary>
		/// Removal takes only the owner, so through this contract a blocker is found by its owner,
		/// not by its mask.
		/// </summary>
		void AddStickerBlocker(MonoBehaviour owner, int mask);
		void RemStickerBlocker(MonoBehaviour owner);
	}

	public enum SCardEffMask
	{
		/// <summary>
		/// None to Deff use separate bits, so masks combine with |; for example, Nega | Attk is 5.
		/// All is -1, every bit set, so (m &amp; All) equals m for any m.
		/// </summary>
		All = -1,
		None = 0,
		Nega = 1,
		Reco = 2,
		Attk = 4,
		Deff = 8,
	}

	public enum SCardType
	{
		/// <summary>
		/// Numbering starts at 1, so the zero that a default SCardLeveled holds in type_ matches no
		/// member.
		/// </summary>
		passive = 1,
		cooltime,
		condition,
		once,
		initialize,
	}
}
