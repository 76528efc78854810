// Stand-in for NGUI's layout pieces (NGUI UI add-on): UIGrid (Reposition lays the active children
// out in cells and raises onReposition), UIPanel (clipping, clipOffset), UIDrawCall.Clipping,
// UIScrollView, UICenterOnChild, SpringPanel (moves a panel over frames) and NGUITools.FindInParents.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public OnReposition onReposition;

    void Start() { Reposition(); }

    /// <summary>The active children, in sibling order.</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    public int GetIndex(Transform trans) { return GetChildList().IndexOf(trans); }

    /// <summary>Places child i at i cells along the arrangement (down for Vertical), then raises onReposition.</summary>
    public void Reposition()
    {
        var list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            var z = list[i].localPosition.z;
            list[i].localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(i * cellWidth, 0f, z)
                : new Vector3(0f, -i * cellHeight, z);
        }
        if (onReposition != null) onReposition();
    }
}

public static class UIDrawCall
{
    public enum Clipping { None, SoftClip }
}

public class UIPanel : MonoBehaviour
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    /// <summary>The centre of the clipped area in the panel's own space.</summary>
    public Vector2 clipOffset { get; set; }
    public Transform cachedTransform { get { return transform; } }
    public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical }
    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    /// <summary>Raised when the view comes to rest (here: when a SpringPanel on it arrives).</summary>
    public OnDragNotification onStoppedMoving;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal; } }
    public bool canMoveVertically { get { return movement == Movement.Vertical; } }
}

/// <summary>Moves a panel so that a child comes to the centre of its clipped area.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;

    public void CenterOn(Transform target)
    {
        var panel = NGUITools.FindInParents<UIPanel>(transform);
        if (panel == null || target == null) return;
        var pt = panel.cachedTransform;
        var p = pt.InverseTransformPoint(target.position);
        var c = panel.clipOffset;
        var cp = pt.localPosition + new Vector3(c.x - p.x, c.y - p.y, 0f);
        var sv = panel.GetComponent<UIScrollView>();
        if (sv != null && !sv.canMoveHorizontally) cp.x = pt.localPosition.x;
        if (sv != null && !sv.canMoveVertically) cp.y = pt.localPosition.y;
        SpringPanel.Begin(panel.cachedGameObject, cp, springStrength);
    }
}

/// <summary>
/// Springs a panel's local position to a target over frames; the panel's clipOffset moves the other
/// way, so the clipped area stays where it is on screen while the content moves.
/// </summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        var before = transform.localPosition;
        var f = 1f - (float)System.Math.Exp(-strength * Time.unscaledDeltaTime);
        bool arrived = (target - before).magnitude * (1f - f) < 0.01f;
        var after = arrived ? target : before + (target - before) * f;
        transform.localPosition = after;
        var panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            var d = after - before;
            panel.clipOffset = new Vector2(panel.clipOffset.x - d.x, panel.clipOffset.y - d.y);
        }
        if (arrived)
        {
            enabled = false;
            var sv = GetComponent<UIScrollView>();
            if (sv != null && sv.onStoppedMoving != null) sv.onStoppedMoving();
        }
    }
}

public static class NGUITools
{
    /// <summary>The first T on the transform or one of its parents.</summary>
    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (var t = trans; t != null; t = t.parent)
        {
            var c = t.GetComponent<T>();
            if (c != null) return c;
        }
        return null;
    }
}
