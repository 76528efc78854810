/*
 * One day's reward entry: gold, ruby, skill with amount, box and checked flag.
 */
using UnityEngine;

public interface IDailyRewardValue : ISingleValue, IStoreValue {
    int Day { get; }
    int Gold { get; }
    int Ruby { get; }
    int Skill { get; }
    int SkillAmount { get; }
    int Box { get; }
    bool Check { get; }
}
