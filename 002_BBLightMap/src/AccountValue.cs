/*
 * Holds account data as a Unity component: other code writes the public underscore fields, and
 * IAccountValue's getters read them back, nearly all unchanged. WinningCount is the exception.
 * Create stores 218 in WinningCount_, and while that value remains, the getter reads an integer
 * from PlayerPrefs instead of the field. Any other stored value is clamped so that negatives read
 * as zero. Writing a real count into WinningCount_ therefore switches the getter from the saved
 * preference to the field.
 */
using UnityEngine;

public class AccountValue : ASingleValue, IAccountValue
{
    #region AccountValue
    public ulong AccountID_ = 0;
    public string Nick_;
    public uint NickChangeTicket_ = 0;
    public uint Level_ = 0;
    public uint Exp_ = 0;
    public uint SectionExp_ = 0;
    public uint Gold_ = 0;
    public uint Ruby_ = 0;
    public uint Honor_ = 0;
    public ulong SearchCount_ = 0;
    public uint MaxBoxCount_ = 0;
    public uint WinPoint_ = 0;
    /// <summary>
    /// Has no initializer, but Create sets it to 218; the WinningCount getter treats that value
    /// specially.
    /// </summary>
    public int WinningCount_;
    public int DisplayWinningCount_ = 0;
    public uint TotalNormalWinScore_ = 0;
    public uint TotalNormalLoseScore_ = 0;
    public uint TotalNormalDrawScore_ = 0;
    public uint TourneyWinScore_ = 0;
    public uint TourneyLoseScore_ = 0;
    public uint TourneyClear0Lose_ = 0;
    public uint TourneyClear1Lose_ = 0;
    public uint TourneyClear2Lose_ = 0;
    public uint TourneyClearMore_ = 0;
    public int TierPoint_ = 0;
    public AccountTier Tier_;
    public uint FreeCrownBoxMeter_ = 0;
    public uint BeforeRank_ = 0;
    public uint Rank_ = 0;
    public uint Rank_By_Daily_ = 0;
    public uint Rank_Tourney_By_Daily_ = 0;
    public uint Rank_Last_Season_ = 0;
    public uint GainExp_ = 0;
    public uint GainRuby_ = 0;
    public uint GainGold_ = 0;
    public uint GainStone_ = 0;
   public uint GainStoneGrade_ = 0;
    public uint AccountCustomNation_ = 0;

    #region implement IAccountValue


    public ulong AccountID { get { return AccountID_; } }
    public string Nick { get { return Nick_; } }
    public uint NickChangeTicket { get { return NickChangeTicket_; } }
    public uint Level { get { return Level_; } }
    public uint Exp { get { return Exp_; } }
    public uint SectionExp { get { return SectionExp_; } }
    public uint Gold { get { return Gold_; } }
    public uint Ruby { get { return Ruby_; } }
    public uint Honor { get { return Honor_; } }
    public ulong SearchCount { get { return SearchCount_; } }
    public uint MaxBoxCount { get { return MaxBoxCount_; } }
    public uint WinPoint { get { return WinPoint_; } }
    public int WinningCount
    {
        get
        {
            // With the 218 value, PlayerPrefs.GetInt returns the saved integer, or 0 if the key
            // was never saved. That result skips the clamp below, so a negative saved value is
            // returned as it is.
            if (WinningCount_ == 218)
            {
                return PlayerPrefs.GetInt("BB_FuckWinningCount");
            }
            // Example: a stored -3 reads as 0, and a stored 5 reads as 5.
            return Mathf.Max(0, WinningCount_);
        }
    }
    /// <summary>
    /// Returned as stored, with neither the 218 check nor the clamp used for WinningCount.
    /// </summary>
    public int DisplayWinningCount { get { return DisplayWinningCount_; } }
    public uint TotalNormalWinScore { get { return TotalNormalWinScore_; } }
    public uint TotalNormalLoseScore { get { return TotalNormalLoseScore_; } }
    public uint TotalNormalDrawScore { get { return TotalNormalDrawScore_; } }
    public uint TourneyWinScore { get { return TourneyWinScore_; } }
    public uint TourneyLoseScore { get { return TourneyLoseScore_; } }
    public uint TourneyClear0Lose { get { return TourneyClear0Lose_; } }
    public uint TourneyClear1Lose { get { return TourneyClear1Lose_; } }
    public uint TourneyClear2Lose { get { return TourneyClear2Lose_; } }
    public uint TourneyClearMore { get { return TourneyClearMore_; } }
    public int TierPoint { get { return TierPoint_; } }
    public AccountTier Tier { get { return Tier_; } }
    public uint FreeCrownBoxMeter { get { return FreeCrownBoxMeter_; } }
    public uint BeforeRank { get { return BeforeRank_; } }
    public uint Rank { get { return Rank_; } }
    public uint Rank_By_Daily { get { return Rank_By_Daily_; } }
    public uint Rank_Tourney_By_Daily { get { return Rank_Tourney_By_Daily_; } }
    public uint Rank_Last_Season { get { return Rank_Last_Season_; } }
    public uint GainExp { get { return GainExp_; } }
    public uint GainRuby { get { return GainRuby_; } }
    public uint GainGold { get { return GainGold_; } }
    public uint GainStone { get { return GainStone_; } }
    public uint GainStoneGrade { get { return GainStoneGrade_; } }
    public uint AccountCustomNation { get { return AccountCustomNation_; } }
    #endregion
    #endregion

    /// <summary>
    /// Every other field keeps its declared default, but WinningCount_ starts at 218, so a new
    /// account reads its winning count from PlayerPrefs until a real value is written.
    /// </summary>
    public override ASingleValue Create(UnityEngine.GameObject go)
    {
       AccountValue acc = go.AddComponent<AccountValue>();
       acc.WinningCount_ = 218;
       
        return acc;
    }
}
