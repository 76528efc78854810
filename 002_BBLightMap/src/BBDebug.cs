using UnityEngine;

/// <summary>
/// The game's log: passes its lines to Debug.
/// </summary>
public static class BBDebug
{
    public static void Log(string msg) { Debug.Log(msg); }
    public static void LogWarning(string msg) { Debug.LogWarning(msg); }
    public static void LogError(string msg) { Debug.LogError(msg); }
}
