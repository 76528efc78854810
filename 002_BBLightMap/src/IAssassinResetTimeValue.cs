/*
 * Assassination reset state: two reset flags and the remaining time as a TimeSpan.
 */
using System;

public interface IAssassinResetTimeValue : ISingleValue, IStoreValue {
    bool IsReset { get; }
    bool IsResetTime { get; }
    TimeSpan RemindTime { get; }
}
