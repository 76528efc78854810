public interface IAsyncPVPValue : ISingleValue, IStoreValue {
    bool IsWin { get; }                     // 승패여부
    eGiftBox GiftBox { get; }               // 상자
    /// <summary>
    /// Signed, so the point change can be negative, unlike the unsigned gains elsewhere.
    /// </summary>
    int ResultPoint { get; }                // 실제 오른 점수
    int ResultEXP { get; }                  // 실제 오른 경험치
    ulong ResultMatchID { get; }            // 정산이벤트인댁스
};
