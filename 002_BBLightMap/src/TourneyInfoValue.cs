/// <summary>
/// A Unity component holding the current tournament run: wins, losses, total fights, the last
/// battle and creation times, and the tournament type. Other code writes the fields directly, and
/// ITourneyInfoValue returns them unchanged. Total_Fight_ is stored on its own and is not derived
/// from Curr_Win_ and Curr_Lose_.
/// </summary>
public class TourneyInfoValue : ASingleValue, ITourneyInfoValue
{
    #region TourneyInfo
    public uint Curr_Win_ = 0;
    public uint Curr_Lose_ = 0;
    public uint Total_Fight_ = 0;
    /// <summary>
    /// LastBattleTime_ and Create_Time_ stay at DateTime.MinValue until assigned.
    /// </summary>
    public System.DateTime LastBattleTime_;
    public eTourneyType Tournament_Type_;
    public System.DateTime Create_Time_;

    #region implement ITourneyInfoValue
    public uint Curr_Win { get { return Curr_Win_; } }
    public uint Curr_Lose { get { return Curr_Lose_; } }
    public uint Total_Fight { get { return Total_Fight_; } }
    public System.DateTime LastBattleTime { get { return LastBattleTime_; } }
    public eTourneyType Tournament_Type { get { return Tournament_Type_; } }
    public System.DateTime Create_Time { get { return Create_Time_; } }
    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TourneyInfoValue>();
    }
}
