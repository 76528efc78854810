/// <summary>
/// A Unity component holding two connection flags, IsDisconnect_ and IsResumed_, both false at
/// start. Other code writes them directly and reads them through IConnectValue.
/// </summary>
public class ConnectValue : ASingleValue, IConnectValue
{
    #region ConnectValue
    public bool IsDisconnect_ = false;
    public bool IsResumed_ = false;

    #region implement IConnectValue
    public bool IsDisconnect
    {
        get { return IsDisconnect_; }
    }
    public bool IsResumed
    {
        get { return IsResumed_; }
    }
    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ConnectValue>();
    }
}
