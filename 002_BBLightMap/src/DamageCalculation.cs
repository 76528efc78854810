/*
 * Computes the normal and pierce damage of one hit from both characters' attributes and passive
 * states plus per-attack coefficients. Every call clears and refills one shared static _DamageInfo
 * and returns it as IDamageInfo, which boxes a copy for the caller.
 */
using UnityEngine;

public class DamageCalculation
{
	private static _DamageInfo damageInfo;
	public static bool forcedMaxDamage = false;
	public struct _DamageInfo : IDamageInfo
	{
		#region IDamageInfo
		public void Clear()
		{
			damage = 0;
			pierceDam = 0;
			slowTime = 0;
			isCri = false;
		}
		public float damage;
		public float pierceDam;
		public float slowTime;
		public bool isCri;
		#endregion
		#region IDamageInfo member
		public float Damage
		{
			get
			{
				return damage;
			}
		}
		public float PierceDam
		{
			get
			{
				return pierceDam;
			}
		}
		public float SlowTime
		{
			get
			{
				return slowTime;
			}
		}
		public bool IsCri
		{
			get
			{
				return isCri;
			}
		}

		#endregion
	}


	/// <summary>
	/// 데미지를 계산해서 리턴합니다.
	/// </summary>
	/// <param name="attacker">공격자</param>
	/// <param name="deffender">방어자</param>
	/// <param name="info">공격당시의 타수</param>
	public static IDamageInfo GetDamage(ACharacterManager attacker, ACharacterManager deffender, DamageCalcInfo info, IHitInfo hitInfo)
	{
        // Clearing first means the early return for a null character yields all zeros.
        damageInfo.Clear();

        if(attacker == null || deffender == null)
        {
            return damageInfo;
        }
        
        // Example: coef 1 on a counter hit gives 2.5, and a chargedCoef of 5, clamped to 3, makes
        // the multiplier 7.5.
        float coef          = Mathf.Max(info.coef, 0) + (hitInfo.IsCounterHit ? 1.5f : 0f);
        coef = coef * Mathf.Clamp(info.chargedCoef,1f,3f);

        // Armor is dropped entirely when the attacker's passive ignores it, and never goes below
        // zero.
        float armor         =   attacker.passiveHandler.IpassiveState.IgnoreArmorOccur ? 0 : Mathf.Max(0,deffender.Attribute.N_Armor + deffender.passiveHandler.IpassiveState.ArmorAdd);
        float pierce_armor  = Mathf.Max(0,deffender.Attribute.N_PierceArmor + deffender.passiveHandler.IpassiveState.PierceArmorAdd);

        float damage        = attacker.Attribute.N_StandardDamage.GetValue(attacker.passiveHandler.IpassiveState.StandardDamAdd,armor,attacker.passiveHandler.IpassiveState.Concentration);
        float criticalDam   = attacker.Attribute.N_CriticalDamage.GetValue(attacker.passiveHandler.IpassiveState.CriDamAdd);

        float pierceDam     = attacker.Attribute.N_PierceDamage.GetValue(attacker.passiveHandler.IpassiveState.PierceDamAdd, pierce_armor);

		pierceDam           = pierceDam * info.pierce_coef;

		criticalDam         = attacker.passiveHandler.IpassiveState.CriticalOccur && !deffender.passiveHandler.IpassiveState.CriImmune ? criticalDam : 0;

        // The floor is 1 for normal hits and 0 for grabs; for example, a base of 10 plus a
        // critical of 5, times a coef of 2, gives 30.
        damageInfo.damage = Mathf.Max( hitInfo.EHitPattern == HitPattern.Grab ? 0 : 1,(damage + criticalDam) * coef);
        damageInfo.pierceDam = deffender.passiveHandler.IpassiveState.PierceImmune ? 0 : Mathf.Max( hitInfo.EHitPattern == HitPattern.Grab ? 0 : 1,(pierceDam * coef));
        damageInfo.isCri = attacker.passiveHandler.IpassiveState.CriticalOccur && !deffender.passiveHandler.IpassiveState.CriImmune;

        // The true-defense ratio is applied after the floor, so 30 with a ratio of 0.25 becomes
        // 22.5, and a floored 1 can fall below 1.
        damageInfo.damage = damageInfo.damage * (1 - deffender.passiveHandler.IpassiveState.TrueDeffRatio);
        damageInfo.pierceDam = damageInfo.pierceDam * (1 - deffender.passiveHandler.IpassiveState.TrueDeffRatio);

		return damageInfo;
	}

	private static bool IsCritical(float rate)
	{
		// Treats rate as a fraction: 0.3 becomes 30 and succeeds when a random roll from 0 to 100
		// is at or below it.
		rate *= 100;
		if (rate >= Random.Range(0f,100f))
			return true;
		else
			return false;
	}
}
