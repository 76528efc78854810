/*
 * Holds four unsigned counters for a ranked-versus account as a component, exposed read-only
 * through IRankVersusAccountValue. Create attaches a new instance with all four counters at 0, and
 * nothing in this class changes them.
 */
using ElsaTec.CSValueList;

public class RankVersusAccountValue : ASingleValue, IRankVersusAccountValue
{
    public uint LadderRank_;
    public uint LadderRank{ get { return LadderRank_; } }
    public uint SearchCount_;
    public uint SearchCount { get { return SearchCount_; } }
    public uint FreeFightCount_;
    public uint FreeFightCount { get { return FreeFightCount_; } }
    public uint FightResetCount_;
    public uint FightResetCount { get { return FightResetCount_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<RankVersusAccountValue>();
    }
}
