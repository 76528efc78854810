using UnityEngine;

public interface IGuardStaminaValue : ISingleValue, IStoreValue {
    /// <summary>
    /// Guard stamina gauge, with break and recovery states.
    /// </summary>
    float MaxStamina { get; }
    float CurrStamina { get; }
    bool IsReset { get; }
    bool OnBreak { get; } // 가드 불능 여부
    bool OnRecover { get; } // 회복 여부
}
