/*
 * Holds a stage result as a component: a win flag, signed reward amounts, a reward code, a mission
 * index and a list of per-box ResultItem entries.
 */
using System;
using System.Collections.Generic;
using ElsaTec.CSValueList;

/// <summary>
/// [Serializable] lets Unity serialize ResultItem entries inside the public list. Its fields are
/// signed ints, unlike the uint fields of ResultBoxValue, so converting between the two types needs
/// casts.
/// </summary>
[Serializable]
public class ResultItem
{
    public int BoxIndex_;
    public eBoxState BoxState_;
    public int ItemIndex_;
    public int ItemCount_;
    public int AcquiredGold_;
    public int AcquiredRuby_;
}

public class StageResultValue : ASingleValue, IStageResultValue
{
    public bool IsWin_;
    public bool IsWin { get { return IsWin_; } }
    public int RewardRuby_;
    public int RewardRuby { get { return RewardRuby_; } }
    public int RewardGold_;
    public int RewardGold { get { return RewardGold_; } }
    public int RewardEXP_;
    public int RewardEXP { get { return RewardEXP_; } }
    public string RewardCode_;
    public string RewardCode { get { return RewardCode_; } }
    public uint MissionIdx_;
    public uint MissionIdx { get { return MissionIdx_; } }
    /// <summary>
    /// ResultBoxList_ has no initializer in this class, so readers must allow for a list that was
    /// never assigned.
    /// </summary>
    public List<ResultItem> ResultBoxList_;
    public List<ResultItem> ResultBoxList { get { return ResultBoxList_; } }
    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<StageResultValue>();
    }
}
