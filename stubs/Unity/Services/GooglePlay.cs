// Stand-in for the Google Play plugin (GooglePlayConnection, GooglePlayManager,
// GooglePlayConnectionResult, GPConnectionState, SA.Common.Pattern.Singleton<T>): Connect succeeds at
// once and reports it; LoadToken hands back a token made from the connection it belongs to.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
    /// <summary>A component that makes its single instance on first use, on an object of its own.</summary>
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance_;
        public static T Instance
        {
            get
            {
                if (instance_ == null)
                {
                    var go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    instance_ = go.AddComponent<T>();
                }
                return instance_;
            }
        }
    }
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnectionResult
{
    public bool IsSuccess { get; internal set; }
}

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
    static GooglePlayConnection() { Host.OnReset += () => { State = GPConnectionState.STATE_UNCONFIGURED; ActionConnectionResultReceived = null; connections = 0; }; }

    internal static int connections;
    public static GPConnectionState State { get; private set; }
    public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

    public void Connect()
    {
        State = GPConnectionState.STATE_CONNECTED;
        connections++;
        var h = ActionConnectionResultReceived;
        if (h != null) h(new GooglePlayConnectionResult { IsSuccess = true });
    }

    public void Disconnect() { State = GPConnectionState.STATE_DISCONNECTED; }
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
    static GooglePlayManager() { Host.OnReset += () => ActionOAuthTokenLoaded = null; }

    public static event Action<string> ActionOAuthTokenLoaded;

    /// <summary>Reports the OAuth token of the current connection (none while disconnected).</summary>
    public void LoadToken()
    {
        if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) return;
        var h = ActionOAuthTokenLoaded;
        if (h != null) h("gp:connection-" + GooglePlayConnection.connections);
    }
}
