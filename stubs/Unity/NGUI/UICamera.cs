// Stand-in for NGUI's UICamera (NGUI UI add-on): the event state that NGUI's camera keeps while it
// sends OnClick/OnDrag... to objects. Here the host sends those messages and sets these statics
// (lastWorldPosition, currentTouch) as the camera would.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ClickNotification { None, Always, BasedOnDelta }

    public class MouseOrTouch
    {
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    static UICamera() { Host.OnReset += () => { lastWorldPosition = Vector3.zero; currentTouch = new MouseOrTouch(); }; }

    /// <summary>The world point of the last hit.</summary>
    public static Vector3 lastWorldPosition;
    /// <summary>The touch (or mouse) whose event is being sent.</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
}
