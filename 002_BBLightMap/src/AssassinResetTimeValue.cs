/*
 * Carries two reset flags and a remaining TimeSpan on a component. Create adds it to a GameObject,
 * and read-only properties expose the values.
 */
using UnityEngine;

public class AssassinResetTimeValue : ASingleValue, IAssassinResetTimeValue
{
    #region field
    public bool IsReset_;
    public bool IsResetTime_;
    /// <summary>
    /// Stays TimeSpan.Zero until it is assigned.
    /// </summary>
    public System.TimeSpan RemindTime_;
    #endregion field

    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<AssassinResetTimeValue>();
    }
    #endregion method

    #region property
    public bool IsReset { get { return IsReset_; } }
    public bool IsResetTime { get { return IsResetTime_; } }
    public System.TimeSpan RemindTime { get { return RemindTime_; } }
    #endregion property
}
