/*
 * Read-only store value of one past tourney: its ID, last time, type, and win and lose counts.
 */
using UnityEngine;
using System;

public interface ITourneyHistoryValue : ISingleValue, IStoreValue
{
    ulong Tournament_ID { get; }
    System.DateTime LastTime { get; }
    eTourneyType Tournament_type { get; }
    uint Win { get; }
    uint Lose { get; }
}
