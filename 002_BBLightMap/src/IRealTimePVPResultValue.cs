/// <summary>
/// Read-only real-time PVP result: win flag, gift box, signed result points and a broken-game flag.
/// </summary>
public interface IRealTimePVPResultValue : ISingleValue, IStoreValue
{
    bool IsWin { get; }
    eGiftBox GiftBox { get; }
    int ResultPoint { get; }
    bool IsGameBroken { get; }
}
