using UnityEngine;

/// <summary>
/// The connection to the master server, an object of the first scene: on Awake it makes the
/// handler and connects it to the server that serverInfo names, every frame it lets the handler
/// take in what has arrived, and every keepAliveSeconds it sends a keep-alive.
/// </summary>
public class BBNet : MonoBehaviour
{
    public static BBNetHandler handler;

    public GParamServerInfo serverInfo;
    public float keepAliveSeconds = 10f;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        handler = new BBNetHandler();
        handler.Connect(serverInfo.SERVERIP, serverInfo.PORT);
        InvokeRepeating("KeepAlive", keepAliveSeconds, keepAliveSeconds);
    }

    void Update()
    {
        handler.Update();
    }

    void KeepAlive()
    {
        if (handler.Connected)
        {
            handler.KeepAlive();
        }
    }
}
