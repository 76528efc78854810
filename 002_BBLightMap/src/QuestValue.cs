/*
 * Component-backed record of one daily quest: ids, code, type, progress toward a goal, gold, ruby
 * and exp rewards, and completion. Each public field ending in an underscore backs a read-only
 * property of the same name, which IQuestValue readers see. Create attaches a fresh instance to a
 * given GameObject.
 */
using System;
using UnityEngine;

public class QuestValue : ASingleValue, IQuestValue
{
    public ulong MissionID_;
    public uint MissionIndex_;
    public string MissonCode_;
    public eDailyQuestType DailyType_;
    public uint Progress_;
    public uint GoalValue_;
    public int RewardGold_;
    public int RewardRuby_;
    public int RewardExp_;
    public bool Complete_;

    public QuestValue()
    {
    }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<QuestValue>();
    }

    public ulong MissionID { get { return MissionID_; } }
    public uint MissionIndex { get { return MissionIndex_; } }
    public string MissonCode { get { return MissonCode_; } }
    public eDailyQuestType DailyType { get { return DailyType_; } }
    public uint Progress { get { return Progress_; } }
    public uint GoalValue { get { return GoalValue_; } }
    public int RewardGold { get { return RewardGold_; } }
    public int RewardRuby { get { return RewardRuby_; } }
    public int RewardExp { get { return RewardExp_; } }
    public bool Complete { get { return Complete_; } }
}
