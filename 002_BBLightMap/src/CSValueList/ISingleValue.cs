using UnityEngine;

/// <summary>
/// One value of the store. A listener is a GameObject whose subscribers show the value; they are
/// told on every refresh.
/// </summary>
public interface ISingleValue : IStoreValue
{
    void AddListener(GameObject go);
    void RemoveListener(GameObject go);
}
