/*
 * Read-only store value with a send time, return span and tick delay.
 */
using System;

public interface INetworkTimeValue : ISingleValue, IStoreValue
{
    DateTime Send_Time { get; }
    TimeSpan Return_Time { get; }
    long Dealy_Tick { get; }
}
