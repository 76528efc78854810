/*
 * Holds one ranking entry as a component: account data, tier, rank history, win and loss counts
 * both overall and per character, a weapon index and six skill slots. Fields are either written
 * directly or filled from another IRankValue through CopyValue, and the properties expose them
 * read-only. Create attaches a new instance whose skill arrays already hold six zeroed entries
 * each.
 */
using ElsaTec.CSValueList;

public class RankValue : ASingleValue, IRankValue
{
    public ulong AccountID_;
    public ulong AccountID { get { return AccountID_; } }
    public uint AccountLv_;
    public uint AccountLv { get { return AccountLv_; } }
    public uint Rank_;
    public uint Rank { get { return Rank_; } }
    public string NickName_;
    public string NickName { get { return NickName_; } }
    public AccountTier Tier_;
    public AccountTier Tier { get { return Tier_; } }
    public uint TierPoint_;
    public uint TierPoint { get { return TierPoint_; } }
    public uint RankType_;
    public uint RankType { get { return RankType_; } }
    public uint PrevRank_;
    public uint PrevRank { get { return PrevRank_; } }
    public uint LastSeasonRank_;
    public uint LastSeasonRank { get { return LastSeasonRank_; } }
    public uint NormalWin_;
    public uint NormalWin { get { return NormalWin_; } }
    public uint NormalLose_;
    public uint NormalLose { get { return NormalLose_; } }
    public uint TourneyWin_;
    public uint TourneyWin { get { return TourneyWin_; } }
    public uint TourneyLose_;
    public uint TourneyLose { get { return TourneyLose_; } }
    public uint MaxWinning_;
    public uint MaxWinning { get { return MaxWinning_; } }
    public uint CharacterIndex_;
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint WeaponIndex_;
    public uint WeaponIndex { get { return WeaponIndex_; } }
    /// <summary>
    /// Both skill arrays are allocated with six entries, and CopyValue writes into them by
    /// position. Their length therefore caps how many skills a copy can carry.
    /// </summary>
    public uint[] SkillIndex_ = new uint[6];
    public uint[] SkillIndex { get { return SkillIndex_; } }
    public uint[] SkillLv_ = new uint[6];
    public uint[] SkillLv { get { return SkillLv_; } }
    public uint CharNormalWin_;
    public uint CharNormalWin { get { return CharNormalWin_; } }
    public uint CharNormalLose_;
    public uint CharNormalLose { get { return CharNormalLose_; } }
    public uint CharTourneyWin_;
    public uint CharTourneyWin { get { return CharTourneyWin_; } }
    public uint CharTourneyLose_;
    public uint CharTourneyLose { get { return CharTourneyLose_; } }
    public uint UserCustomNation_;
    public uint UserCustomNation { get { return UserCustomNation_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RankValue>();
    }

    /// <summary>
    /// Copies each property listed below from another IRankValue into this instance's fields. The
    /// argument must implement IRankValue: otherwise the as-cast yields null and the first property
    /// read throws NullReferenceException.
    /// </summary>
    public void CopyValue(ISingleValue value)
    {
        IRankValue tempGetValue = value as IRankValue;

        AccountID_ = tempGetValue.AccountID;
        AccountLv_ = tempGetValue.AccountLv;
        Rank_ = tempGetValue.Rank;
        NickName_ = tempGetValue.NickName;
        Tier_ = tempGetValue.Tier;
        TierPoint_ = tempGetValue.TierPoint;
        RankType_ = tempGetValue.RankType;
        PrevRank_ = tempGetValue.PrevRank;
        LastSeasonRank_ = tempGetValue.LastSeasonRank;
        NormalWin_ = tempGetValue.NormalWin;
        NormalLose_ = tempGetValue.NormalLose;
        TourneyWin_ = tempGetValue.TourneyWin;
        TourneyLose_ = tempGetValue.TourneyLose;
        MaxWinning_ = tempGetValue.MaxWinning;
        CharacterIndex_ = tempGetValue.CharacterIndex;
        WeaponIndex_ = tempGetValue.WeaponIndex;
        // Loops over the source's SkillIndex length and copies the elements into the arrays this
        // instance already holds, rather than taking the source's array references. The source's
        // SkillLv must be at least that long, and a length over six throws
        // IndexOutOfRangeException. For example, with four source skills, slots 0 to 3 are
        // overwritten and slots 4 and 5 keep their earlier values.
        for (int i = 0; i < tempGetValue.SkillIndex.Length; ++i)
        {
            SkillIndex_[i] = tempGetValue.SkillIndex[i];
            SkillLv_[i] = tempGetValue.SkillLv[i];
        }
        CharNormalWin_ = tempGetValue.CharNormalWin;
        CharNormalLose_ = tempGetValue.CharNormalLose;
        CharTourneyWin_ = tempGetValue.CharTourneyWin;
        CharTourneyLose_ = tempGetValue.CharTourneyLose;
        UserCustomNation_ = tempGetValue.UserCustomNation;
    }
}
