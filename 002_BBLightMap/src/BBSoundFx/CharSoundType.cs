/*
 * Character sound kinds.
 */
using UnityEngine;

namespace BBSoundFx
{
	public enum CharSoundType
	{
		NormalAttack = 0,
		StrongAttack,
		NormalBeHit_NoGuard,
		StrongBeHit_NoGuard,
		NormalBeHit_Guard,
		StrongBeHit_Guard,
		Grabbed,
		FistAttack,
		KickAttack,

		NormBeHit_NotWeap_NoGuard,
		StrgBeHit_NotWeap_NoGuard,
		NormBeHit_NotWeap_Guard,
		StrgBeHit_NotWeap_Guard,
		Voice_Provoke,
		Voice_NormalShout,
		Voice_StrongShout,
		Voice_BeHitType1,
		Voice_BeHitType2,
		Voice_BeHitType3,
		Voice_Dead,
		UltimateLaunch,
		IntroVoice,
		/// <summary>
		/// Num_Of_Type is 22, the count of members above it; Rand_BeHitVox is set to 23, so it
		/// stays outside that count.
		/// </summary>
		Num_Of_Type,
		Rand_BeHitVox = 23,
	}

}
