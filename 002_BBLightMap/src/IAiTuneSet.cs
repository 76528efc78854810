/*
 * Groups the default minimum and maximum tuning values for AI site, smart, focus and aggressive
 * ratios and for reaction times, each bound exposed as its own getter.
 */
using UnityEngine;

public interface IAiTuneSet {
    float Default_MinSiteRatio { get; }
    float Default_MaxSiteRatio { get; }
    float Default_MinSmartRatio { get; }
    float Default_MaxSmartRatio { get; }
    /// <summary>
    /// Focus has only a maximum, with no minimum counterpart.
    /// </summary>
    float Default_MaxFocusRatio { get; }
    float Default_StartAggressiveRatio { get; }
    float Default_MinAggressiveRatio { get; }
    float Default_MaxAggressiveRatio { get; }
    float Default_MinBaseReactionTime { get; }
    float Default_MaxBaseReactionTime { get; }
    float Default_MinReactionTimeRange { get; }
    float Default_MaxReactionTimeRange { get; }
}
