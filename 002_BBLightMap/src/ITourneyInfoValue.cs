/// <summary>
/// Read-only tourney state: current wins and losses, total fights, type, and last-battle and
/// creation times.
/// </summary>
public interface ITourneyInfoValue : ISingleValue, IStoreValue
{
    uint Curr_Win { get; }
    uint Curr_Lose { get; }
    uint Total_Fight { get; }
    System.DateTime LastBattleTime { get; }
    eTourneyType Tournament_Type { get; }
    System.DateTime Create_Time { get; }
}
