/// <summary>
/// Read-only store value of a tourney reward: a signed EXP amount and a gift box type.
/// </summary>
public interface ITourneyRewardValue : ISingleValue, IStoreValue
{
    int Exp { get; }
    eGiftBox BoxType { get; }
}
