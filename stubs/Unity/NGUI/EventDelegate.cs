// Stand-in for NGUI's EventDelegate (NGUI UI add-on): a callback wired in a scene (a target
// component and a method name); UITweener.onFinished holds a list of them.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;

    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    /// <summary>Calls the target's method of that name (any access, no arguments).</summary>
    public void Execute()
    {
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
