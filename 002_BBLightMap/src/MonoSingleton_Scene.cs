using UnityEngine;

/// <summary>
/// A component of which a scene holds at most one; instance finds it, or is null while the scene
/// has none. Subclasses hook in through OnAwake, OnStart and OnLeaveScene_.
/// </summary>
public class MonoSingleton_Scene<T> : MonoBehaviour where T : MonoBehaviour
{
    static T instance_;

    public static T instance
    {
        get
        {
            if (instance_ == null)
            {
                T[] found = FindObjectsOfType<T>();
                instance_ = found.Length > 0 ? found[0] : null;
            }
            return instance_;
        }
    }

    void Awake() { OnAwake(); }
    void Start() { OnStart(); }
    void OnDestroy() { OnLeaveScene_(); }

    public virtual void OnAwake() { }
    public virtual void OnStart() { }
    protected virtual void OnLeaveScene_() { }
}
