/*
 * Read-only store value of one daily quest: ids and code, type, progress against a goal value,
 * gold, ruby and experience rewards, and a complete flag.
 */
using System;
using UnityEngine;

public interface IQuestValue : ISingleValue, IStoreValue
{
    ulong MissionID { get; }
    uint MissionIndex { get; }
    string MissonCode { get; }
    eDailyQuestType DailyType { get; }
    uint Progress { get; }
    uint GoalValue { get; }
    int RewardGold { get; }
    int RewardRuby { get; }
    int RewardExp { get; }
    bool Complete { get; }
}
