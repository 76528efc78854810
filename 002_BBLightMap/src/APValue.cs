/*
 * Holds action-point state as a Unity component: other code writes the public underscore fields,
 * and the read-only IAPValue getters return them unchanged.
 */
using System;


public class APValue : ASingleValue, IAPValue
{
    #region APValue
    public uint MaxAP_ = 0;
    public uint CurrAP_ = 0;
    public DateTime APTimeToMax_;
    public ulong APCoolTime_ = 0;

    #region implement IAPValue
    public uint MaxAP
    {
        get { return MaxAP_; }
    }

    public uint CurrAP
    {
        get { return CurrAP_; }
    }

    public DateTime APTimeToMax
    {
        get { return APTimeToMax_; }
    }

    public ulong APCoolTime
    {
        get { return APCoolTime_; }
    }
    #endregion
    #endregion

    /// <summary>
    /// Adds a new APValue to go and returns it, leaving the instance it is called on untouched.
    /// </summary>
    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<APValue>();
    }
}
