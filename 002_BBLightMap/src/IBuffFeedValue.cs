/*
 * Buff feedback data: feed type, sign, amount, owner root and top transforms, and label strings.
 */
using UnityEngine;

public interface IBuffFeedValue : ISingleValue, IStoreValue {
    BuffFeedValue.FeedType FType { get; }
    bool IsPositive { get; }

    int Amount { get; }
    Transform OwnerRootTr { get; }
    Transform OwnerTopTr { get; }

    string _TypePrefix { get; }
    string _Label { get; }
}
