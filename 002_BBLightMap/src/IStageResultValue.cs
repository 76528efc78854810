/*
 * Read-only stage result: win flag, ruby, gold and EXP rewards, reward code, mission index and
 * result items.
 */
using System;
using System.Collections.Generic;

public interface IStageResultValue : ISingleValue, IStoreValue
{
    bool IsWin { get; }
    int RewardRuby { get; }
    int RewardGold { get; }
    int RewardEXP { get; }
    string RewardCode { get; }
    uint MissionIdx { get; }
    List<ResultItem> ResultBoxList { get; }
}
