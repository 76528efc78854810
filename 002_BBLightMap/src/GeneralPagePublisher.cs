/*
 * Passes server and client status (error codes, server waits, client messages and the exit prompt)
 * into shared value objects and refreshes them. Each error code is also logged through
 * FacebookManager as an app event after a short delay.
 */
using System.Collections;
using cl_ms;
using cl_GameLib;
using UnityEngine;

public class GeneralPagePublisher : MonoBehaviour
{
    public ErrorCodeValue ErrorCodeVal;
    public ServerWaitValue ServerWaitVal;
    public ClientMsgValue ClientMsgVal;
    public ExitGameValue ExitGameVal;

    private ushort loggedPacketType;
    private cl_ms.Error loggedError;

    public void SetErrorCode(ushort packetType, cl_ms.Error error)
    {
        loggedPacketType = packetType;
        loggedError = error;
        // Each call starts its own coroutine, and every coroutine reads the two fields only after
        // its wait. Calls made within five frames of one another therefore all report the latest
        // values.
        StartCoroutine(SendErrorLog());
    }

    IEnumerator SendErrorLog()
    {
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        yield return null;

        // For packet type 12 and Error.SUCCESS the event name is
        // "ErrorPacketType_12_Error_SUCCESS".
        StringPooler.Init("ErrorPacketType_");
        StringPooler.Append((int)loggedPacketType);
        StringPooler.Append("_Error_");
        StringPooler.Append("" + loggedError);

        FacebookManager.instance.SetLogAppEvents(StringPooler.ToPoolString());
    }

    /// <summary>
    /// 데이터 셋팅 메서드
    /// </summary>
    public void Set(Recv_MC_KeepAliveRes packet)
    {

    }

    /// <summary>
    /// 초기 에러값 셋팅 메서드
    /// </summary>
    public void SetInitErrorCode()
    {
        // Written without OnRefresh, unlike the setters that follow.
        ErrorCodeVal.ErrorCode_ = cl_ms.Error.SUCCESS;        
    }

    public void SetExitPopup(bool isExit)
    {
        ExitGameVal.RealyExit_ = isExit;
        ExitGameVal.OnRefresh(true);
    }

    public void SetServerWait(bool isWait)
    {
        ServerWaitVal.IsWait_ = isWait;
        ServerWaitVal.OnRefresh(true);
    }

    public void SetDisconnect()
    {
    }

    public void SetConnect()
    {
    }

    public void SetClientMsg(eClientMsg clientError)
    {
        ClientMsgVal.ClientMsg_ = clientError;
        ClientMsgVal.OnRefresh(true);
    }

    public void SetInitClientMsg()
    {
        // Reset without OnRefresh, unlike SetClientMsg.
        ClientMsgVal.ClientMsg_ = eClientMsg.None;
    }
}
