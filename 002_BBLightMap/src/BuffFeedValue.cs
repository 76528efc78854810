using UnityEngine;

/// <summary>
/// One buff feedback to show over a character: its type, sign, amount and where to show it.
/// </summary>
public class BuffFeedValue : ASingleValue, IBuffFeedValue
{
    public enum FeedType
    {
    }

    public FeedType FType_;
    public FeedType FType { get { return FType_; } }
    public bool IsPositive_;
    public bool IsPositive { get { return IsPositive_; } }
    public int Amount_;
    public int Amount { get { return Amount_; } }
    public Transform OwnerRootTr_;
    public Transform OwnerRootTr { get { return OwnerRootTr_; } }
    public Transform OwnerTopTr_;
    public Transform OwnerTopTr { get { return OwnerTopTr_; } }
    public string TypePrefix_;
    public string _TypePrefix { get { return TypePrefix_; } }
    public string Label_;
    public string _Label { get { return Label_; } }
}
