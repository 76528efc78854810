/*
 * Wraps one IsWait_ flag as a component read through IServerWaitValue. New instances start with
 * the flag false.
 */
using ElsaTec.CSValueList;

public class ServerWaitValue : ASingleValue, IServerWaitValue
{
    public bool IsWait_;
    public bool IsWait { get { return IsWait_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ServerWaitValue>();
    }
}
