using UnityEngine;

// 서버에서 받은 공격 스킬 정보

public interface IAttackInfo {
    float BaseDamage { get; }
    /// <summary>
    /// Kept as a string rather than a number, so it must be parsed before any arithmetic.
    /// </summary>
    string BaseDmgRatio { get; }

    // Stand Down
    float StunDamageRatio { get; }
    float AirborneWeight { get; }

    // client info
    string AbilityName { get; }
    string[] AbilityToksList { get; }
    string AttackName { get; }
    HitSwing SwingType { get; }
    AttackType AtkSpeedType { get; }
    string AnimType { get; }
    AttackGadgetType EGadget { get; }
    HitPattern EHitPattern { get; }
    int BeHitType { get; }
    bool IsHitDoNextCombo { get; }
    bool IsNextCancelCombo { get; }

    HitFrameType HitFrameType { get; }
    /// <summary>
    /// Hit and bash timing are each given twice, once as frames and once as time.
    /// </summary>
    float HitFrames { get; }
    float HitTime { get; }
    float BashFrames { get; }
    float BashTime { get; }

    float HitDistance { get; }
    BeHitStandingType EBeHitStanding { get; }
    bool IsHitPushed { get; }
    bool IsBashPushed { get; }
    bool IsGuardCrush { get; } // 가드 불가능 여부
	bool CanDownHit { get; } // 다운시킬 수 있는지
	bool CanAirToDownHit { get; } // 공중에서 다운시킬 수 있는지
}
