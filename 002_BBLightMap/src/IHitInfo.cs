/*
 * Extends IAttackInfo with one concrete hit: attacker, defender, damage and pierce damage, hit
 * flags, and setters that let callers override damage info, guard crash and hit or bash frame
 * types.
 */
using UnityEngine;
using BBGame;

public interface IHitInfo : IAttackInfo {
    bool FocusFlag { get; }
    int Id { get; }
    GameObject Attacker { get; }
    GameObject Defender { get; }
    float Damage { get; }
    bool Dam_IsCritical { get; }
    float PierceDam { get; }
    string CommandName { get; }
    SigSection Section { get; }
    AttackInfo Info { get; }
    bool IsHit { get; }
    bool IsAttackOnGuard { get; }
    bool IsCounterHit { get; }
    bool IsKillHit { get; }

    /// <summary>
    /// consumed defaults to false when only the remaining value is set.
    /// </summary>
    void SetRemain( float remain, bool consumed = false );

    void OnDamageIgnored( bool absorbed = true );
	bool IsDamageIgnored { get; }
	bool IsAbsorbed { get; }
	void SetDamInfo( IDamageInfo dam );
	void SetGuardCrashOverride( bool b ); // 강제로 가드 불가 처리 ( ex: 멜리데이 독 방어 불가 ), 각 진행 컨트롤타임별로만 ( ClearControl 옵션 안에서만 )
	void SetHitFrameTypeOverride( HitFrameType type );
	void SetBashFrameTypeOverride( BashFrameType type );
}
