/*
 * Describes one gift box slot: empty flag, unlock time, box type, unlock and lock flags, slot
 * number, remaining hours and minutes, lock price and a new-box flag. Create attaches it, and
 * read-only properties expose each field.
 */
using UnityEngine;
using System;

public class GiftBoxValue : ASingleValue, IGiftBoxValue
{
    #region field
    /// <summary>
    /// The flags are set independently, and this class does not keep them consistent; for example,
    /// IsLock_ and IsUnLocking_ may both be true.
    /// </summary>
    public bool         IsEmptyBox_;
    public DateTime     UnlockTime_;
    public eGiftBox     BoxType_;
    public bool         CanUnlock_;
    public bool         IsUnLocking_;
    public bool         IsLock_;
    public int          BoxSlot_;
    /// <summary>
    /// Remaining time is held as separate hour and minute ints that are not derived from
    /// UnlockTime_ here, so whoever writes them must keep them in step.
    /// </summary>
    public int          RemainHour_;
    public int          RemainMin_;
    public int          LockPrice_;
    public bool         NewBox_;
    #endregion field
    
    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<GiftBoxValue>();
    }
    #endregion function

    #region property
    public bool IsEmptyBox { get { return IsEmptyBox_; } }
    public DateTime UnlockTime { get { return UnlockTime_; } }
    public eGiftBox BoxType { get { return BoxType_; } }
    public bool CanUnlock { get { return CanUnlock_; } }
    public bool IsUnLocking { get { return IsUnLocking_; } }
    public bool IsLock { get { return IsLock_; } }
    public int BoxSlot { get { return BoxSlot_; } } // 0~23(4*6)
    public int RemainHour { get { return RemainHour_; } }
    public int RemainMin { get { return RemainMin_; } }
    public int LockPrice { get { return LockPrice_; } }
    public bool NewBox { get { return NewBox_; } }
    #endregion property
}
