/*
 * Measures network delay from keep-alive replies and stores the send time.
 */
using System;
using cl_ms;
using UnityEngine;

public class NetworkTimePublisher : MonoBehaviour
{
    public NetworkTimeValue timeVal;

    
    /// <summary>
    /// 데이터 셋팅 메서드
    /// </summary>
    public void Set(Recv_MC_KeepAliveRes packet)
    {
        timeVal.Return_Time_ = DateTime.Now - packet.client_time;
        // Half the elapsed time, in ticks: 200 ms elapsed is 2,000,000 ticks, giving 1,000,000.
        timeVal.Dealy_Tick_ = timeVal.Return_Time.Ticks / 2L;
    }

    public void SetSendTime(DateTime sendTime)
    {
        timeVal.Send_Time_ = sendTime;
    }
}
