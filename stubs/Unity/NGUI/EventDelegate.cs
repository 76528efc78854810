// Stand-in for NGUI's EventDelegate (NGUI UI add-on): a callback wired in a scene (a target
// component and a method name, or a delegate); UIButton.onClick, UIToggle.onChange and
// UITweener.onFinished hold lists of them.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    /// <summary>Calls the delegate, or the target's method of that name (any access, no arguments).</summary>
    public void Execute()
    {
        if (callback != null) { callback(); return; }
        if (target == null || string.IsNullOrEmpty(methodName)) return;
        var m = Messages.Find(target.GetType(), methodName, 0);
        if (m == null) Debug.LogError("EventDelegate: " + target.GetType().Name + "." + methodName + " not found");
        else Messages.Call(target, m, null);
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var d in list.ToArray()) d.Execute();
    }
}
