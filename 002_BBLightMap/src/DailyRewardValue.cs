/*
 * Describes one day's reward: gold, ruby, a skill with its amount, a box and a check flag.
 */
using UnityEngine;

public class DailyRewardValue : ASingleValue ,IDailyRewardValue
{
    #region field
    /// <summary>
    /// All amounts are signed ints, so 0 and negative values pass through unchanged. The class
    /// itself does not decide which rewards apply.
    /// </summary>
    public int Day_;
    public int Gold_;
    public int Ruby_;
    public int Skill_;
    public int SkillAmount_;
    public int Box_;
    public bool Check_;
    #endregion field
    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<DailyRewardValue>();
    }
    #endregion method
    #region property
    public int Day{ get { return Day_; } }
    public int Gold { get { return Gold_; } }
    public int Ruby { get { return Ruby_; } }
    public int Skill { get { return Skill_; } }
    public int SkillAmount { get { return SkillAmount_; } }
    public int Box { get { return Box_; } }
    public bool Check { get { return Check_; } }
    #endregion property
}
