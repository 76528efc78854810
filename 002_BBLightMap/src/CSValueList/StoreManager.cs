using UnityEngine;

namespace ElsaTec.CSValueList
{
    // The value store's types (ASingleValue, ListValue, StoreManager, the subscribers…) are global,
    // since most game files use them without naming this namespace.
}

/// <summary>
/// The store: a tree of objects under this one. A dotted path names the objects from here down
/// ("_General.Owner.Account" is _General/Owner/Account), and the last one carries the value or list.
/// </summary>
public class StoreManager : MonoBehaviour
{
    /// <summary>
    /// Null until the store's object has woken up.
    /// </summary>
    public static StoreManager instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this) instance = null;
    }

    /// <summary>
    /// The value at path, or null when no object of the tree carries one there.
    /// </summary>
    public ISingleValue GetSingle(string path)
    {
        Transform t = transform.Find(path.Replace('.', '/'));
        return t != null ? t.GetComponent<ASingleValue>() : null;
    }

    public IListValue GetList(string path)
    {
        Transform t = transform.Find(path.Replace('.', '/'));
        return t != null ? t.GetComponent<ListValue>() : null;
    }
}
