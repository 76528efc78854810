/// <summary>
/// Read-only tourney type: name, type number, gold and ruby costs, MaxWin and MaxLose counts, and
/// the box code prefix.
/// </summary>
public interface ITourneyTypeInfoValue : ISingleValue, IStoreValue
{
    string TourneyName { get; }
    eTourneyType TypeNum { get; }
    uint CostGold { get; }
    uint CostRuby { get; }
    uint MaxWin { get; }
    uint MaxLose { get; }
    string BoxPrefixCode { get; }
}
