/*
 * Daily check-in data: connect day, reward count and reward event index.
 */
using UnityEngine;

public interface IDailyCheckValue : ISingleValue, IStoreValue {
    uint ConnectDay { get; }
    uint RewardCnt { get; }
    uint RewardEventIndex { get; }
}
