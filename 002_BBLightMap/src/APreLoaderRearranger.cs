/*
 * Base component that starts disabled and forwards Awake and Start to subclass hooks, with empty
 * acquire and release callbacks.
 */
using UnityEngine;

public abstract class APreLoaderRearranger : MonoBehaviour {
    protected abstract void _OnAwake();
    protected abstract void _OnStart();
    void Awake()
    {
        this.enabled = false;
        _OnAwake();
    }
    void Start()
    {
        _OnStart();
    }

    public virtual void OnAccquired() { }
    public virtual void OnReleased() { }
}
