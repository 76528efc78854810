/// <summary>
/// A Unity component describing one tournament type: its name, enum type, gold and ruby entry
/// costs, win and loss limits, and a box prefix code. The fields have no initializers, so numbers
/// start at zero and strings at null until set. ITourneyTypeInfoValue returns each field unchanged.
/// </summary>
public class TourneyTypeInfoValue : ASingleValue, ITourneyTypeInfoValue
{
	#region TourneyTypeInfoValue
	public string TourneyName_;
    public eTourneyType TypeNum_;
    public uint CostGold_;
    public uint CostRuby_;
    public uint MaxWin_;
    public uint MaxLose_;
    public string BoxPrefixCode_;

	#region implement ITourneyTypeInfoValue

	public string TourneyName { get { return TourneyName_; } }
    public eTourneyType TypeNum { get { return TypeNum_; } }
    public uint CostGold { get { return CostGold_; } }
    public uint CostRuby { get { return CostRuby_; } }
    public uint MaxWin { get { return MaxWin_; } }
    public uint MaxLose { get { return MaxLose_; } }
    public string BoxPrefixCode { get { return BoxPrefixCode_; } }

	#endregion
	#endregion

	public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TourneyTypeInfoValue>();
    }
}
