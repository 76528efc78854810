/// <summary>
/// Read-only store value of one ranking row: account id, level, nickname and nation; rank now,
/// before and last season; tier, tier points and rank type; normal and tourney wins and losses
/// overall and per character; best winning run; and character, weapon, skills and skill levels.
/// </summary>
public interface IRankValue : ISingleValue, IStoreValue
{
    ulong AccountID { get; }
    uint AccountLv { get; }
    uint Rank { get; }
    string NickName { get; }
    AccountTier Tier { get; }
    uint TierPoint { get; }
    uint RankType { get; }
    uint PrevRank { get; }
    uint LastSeasonRank { get; }
    uint NormalWin { get; }
    uint NormalLose { get; }
    uint TourneyWin { get; }
    uint TourneyLose { get; }
    uint MaxWinning { get; }
    uint CharacterIndex { get; }
    uint WeaponIndex { get; }
    uint[] SkillIndex { get; }
    uint[] SkillLv { get; }
    uint CharNormalWin { get; }
    uint CharNormalLose { get; }
    uint CharTourneyWin { get; }
    uint CharTourneyLose { get; }
    uint UserCustomNation { get; }
}
