using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every value component. Publishers write the public fields, then call OnRefresh, which
/// tells the listeners first and then runs the value's own OnRefreshValue hook.
/// </summary>
public abstract class ASingleValue : MonoBehaviour, ISingleValue, IStoreValue
{
    readonly List<GameObject> listeners_ = new List<GameObject>();

    /// <summary>
    /// Makes a value of the same kind on go; a list uses it to make its entries.
    /// </summary>
    public virtual ASingleValue Create(GameObject go)
    {
        return go.AddComponent(GetType()) as ASingleValue;
    }

    public void AddListener(GameObject go)
    {
        if (!listeners_.Contains(go)) listeners_.Add(go);
    }

    public void RemoveListener(GameObject go)
    {
        listeners_.Remove(go);
    }

    public void OnRefresh(bool isNetReceive = false)
    {
        AVirtualSubscriber.Tell(listeners_, this);
        OnRefreshValue(isNetReceive);
    }

    protected virtual void OnRefreshValue(bool isNetReceive)
    {
    }
}
