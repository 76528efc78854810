/// <summary>
/// A Unity component holding a tournament reward: a signed Exp amount, zero by default, and an
/// eGiftBox type, read through ITourneyRewardValue.
/// </summary>
public class TourneyRewardValue : ASingleValue, ITourneyRewardValue
{
    #region TourneyReward
    public int Exp_ = 0;
    public eGiftBox BoxType_;

    #region implement ITourneyRewardValue
    public int Exp { get { return Exp_; } }
    public eGiftBox BoxType { get { return BoxType_; } }
    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TourneyRewardValue>();
    }

}
