using UnityEngine;

/// <summary>
/// Damage result split into normal and pierce parts, with a slow time and a crit flag.
/// </summary>
public interface IDamageInfo {
    float Damage { get; }  // 일반 데미지
    float PierceDam { get; }   // 직접 데미지 ( 관통 )
    float SlowTime { get; }    // 슬로우 타임
    bool IsCri { get; }        // 크리티컬 여부    
}
