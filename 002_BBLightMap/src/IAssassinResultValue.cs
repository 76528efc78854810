/// <summary>
/// Outcome of one assassination; gold and ruby gains are unsigned, so they are never negative.
/// </summary>
public interface IAssassinResultValue : ISingleValue, IStoreValue {
    bool IsWin { get; }        // 암살 성공 여부
    uint AcquiredGold { get; } // 획득 골드량
    uint AcquiredRuby { get; } // 획득 루비량
}
