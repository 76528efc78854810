/// <summary>
/// A Unity component holding timing and availability for a free product. Other code sets every
/// field, and the IFreeProductValue getters return them unchanged. Nothing here derives RemainHour
/// or RemainMin from RemainSecond or from the stored times.
/// </summary>
public class FreeProductValue : ASingleValue, IFreeProductValue
{
    #region FreeProduct

    /// <summary>
    /// Both DateTime fields stay at DateTime.MinValue until assigned.
    /// </summary>
    public System.DateTime FullStackChargeTime_;
    public bool IsPossibleBuy_ = false;
    public uint RemainSecond_ = 0;
    public int RemainHour_ = 0;
    public int RemainMin_ = 0;
    public System.DateTime BoxOpenAbleTime_;

    #region implement IFreeProductValue

    public System.DateTime FullStackChargeTime { get { return FullStackChargeTime_; } }
    public bool IsPossibleBuy { get { return IsPossibleBuy_; } }
    public uint RemainSecond { get { return RemainSecond_; } }
    public int RemainHour { get { return RemainHour_; } }
    public int RemainMin { get { return RemainMin_; } }
    public System.DateTime BoxOpenAbleTime { get { return BoxOpenAbleTime_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<FreeProductValue>();
    }
}
