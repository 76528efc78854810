using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a single value and a list share: their listeners, GameObjects whose subscribers show the
/// value and are told on every refresh.
/// </summary>
public abstract class AStoreValue : MonoBehaviour, IStoreValue
{
    readonly List<GameObject> listeners_ = new List<GameObject>();

    public void AddListener(GameObject go)
    {
        if (!listeners_.Contains(go)) listeners_.Add(go);
    }

    public void RemoveListener(GameObject go)
    {
        listeners_.Remove(go);
    }

    protected void TellListeners()
    {
        AVirtualSubscriber.Tell(listeners_, this);
    }
}
