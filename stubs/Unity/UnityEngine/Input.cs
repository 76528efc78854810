// Stand-in for UnityEngine.Input, KeyCode, Touch and TouchPhase (Unity engine): keys and touches as
// set by the host (Host.SetKey, Host.SetTouches).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static Touch[] touchList = new Touch[0];

        /// <summary>True during the frame after the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>True during the frame after the key went up.</summary>
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        public static int touchCount { get { return touchList.Length; } }
        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }

        /// <summary>Key edges and touches last until the end of the frame that saw them.</summary>
        internal static void EndFrame()
        {
            down.Clear(); up.Clear();
            touchList = new Touch[0];
        }
        internal static void Reset() { EndFrame(); held.Clear(); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode { None, Space, Escape, KeypadEnter, F }
}
