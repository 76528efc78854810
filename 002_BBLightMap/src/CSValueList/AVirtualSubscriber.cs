using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one value or list of the store. It is bound to the value set in the scene (value or list),
/// or else to the one at path in the store, and is told on every refresh of it.
/// </summary>
public abstract class AVirtualSubscriber : MonoBehaviour
{
    public ASingleValue value;
    public ListValue list;
    public string path;

    IStoreValue bound_;

    protected abstract void _OnAwake();
    protected abstract void _OnSwitch(ISingleValue val);
    protected abstract void _OnSwitch(IListValue val);
    protected abstract void _OnRefresh();

    void Awake()
    {
        _OnAwake();
    }

    void Start()
    {
        Bind();
    }

    /// <summary>
    /// Binds again and shows the value, for a pooled layout that is taken back into use.
    /// </summary>
    public void OnRearrangeFromStart()
    {
        Bind();
    }

    void Bind()
    {
        if (value == null && list == null && !string.IsNullOrEmpty(path) && StoreManager.instance != null)
        {
            value = StoreManager.instance.GetSingle(path) as ASingleValue;
            if (value == null) list = StoreManager.instance.GetList(path) as ListValue;
        }
        if (value != null)
        {
            value.AddListener(gameObject);
            bound_ = value;
            _OnSwitch(value);
        }
        else if (list != null)
        {
            list.AddListener(gameObject);
            bound_ = list;
            _OnSwitch(list);
        }
        else return;
        _OnRefresh();
    }

    /// <summary>
    /// Tells the subscribers on the listening objects that are bound to source.
    /// </summary>
    internal static void Tell(List<GameObject> listeners, IStoreValue source)
    {
        foreach (GameObject go in listeners.ToArray())
        {
            if (go == null) continue;
            foreach (var subs in go.GetComponents<AVirtualSubscriber>())
            {
                if (subs.bound_ == source) subs._OnRefresh();
            }
            foreach (var subs in go.GetComponents<ASubscriber>())
            {
                if (subs.iValue == source) subs.Show();
            }
        }
    }
}
