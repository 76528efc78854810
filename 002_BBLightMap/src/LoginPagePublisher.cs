using cl_ms;
using UnityEngine;

public class LoginPagePublisher : MonoBehaviour
{
    public LoginValue loginVal_;
    public GParamServerInfo serverInfoVal_;
    public LoginErrorValue LoginErrorVal;

    /// <summary>
    /// 데이터 셋팅 메서드
    /// </summary>
    public void Set(Recv_MC_LoginRes packet)
    {
        loginVal_.IsLoginSuccess_ = true;
        loginVal_.CharCount_ = packet.char_count;
    }


    /// <summary>
    /// 초기 값 셋팅 메서드
    /// </summary>
    public void SetInitLoginVal()
    {
        // Clears the flag without raising OnRefresh.
        loginVal_.IsLoginSuccess_ = false;
    }

    public void SetSelectServer(ConnectServer serverIP)
    {
        serverInfoVal_.server = serverIP;
    }

    /// <summary>
    /// Only ERR_ACCOUNT_NOT_FOUND on a login reply reaches LoginErrorVal; all other packet types
    /// and codes are ignored here.
    /// </summary>
    public void SetErrorCode(ushort packetType, cl_ms.Error error)
    {
        if(packetType == Recv_MC_LoginRes.Type && error == cl_ms.Error.ERR_ACCOUNT_NOT_FOUND)
        {
            LoginErrorVal.LoginError_ = error;
            LoginErrorVal.OnRefresh(true);
        }
    }
}
