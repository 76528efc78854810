using ElsaTec.CSValueList;

public class RankVersusStartValue : ASingleValue, IRankVersusStartValue
{
    public bool Result_;
    public bool Result { get { return Result_; } }
    public string OpponentName_;
    public string OpponentName { get { return OpponentName_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RankVersusStartValue>();
    }
}
