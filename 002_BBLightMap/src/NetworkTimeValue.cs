/*
 * Groups a DateTime, a TimeSpan and a long tick count as a component read through
 * INetworkTimeValue. The class only stores these values and computes none of them from the others.
 */
using System;
using ElsaTec.CSValueList;

public class NetworkTimeValue : ASingleValue, INetworkTimeValue
{
    public DateTime Send_Time_;
    public DateTime Send_Time { get { return Send_Time_; } }
    public TimeSpan Return_Time_;
    public TimeSpan Return_Time { get { return Return_Time_; } }
    public long Dealy_Tick_;
    public long Dealy_Tick { get { return Dealy_Tick_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<NetworkTimeValue>();
    }
}
