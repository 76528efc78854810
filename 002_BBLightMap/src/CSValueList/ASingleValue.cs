using UnityEngine;

/// <summary>
/// Base of every value component. Publishers write the public fields, then call OnRefresh, which
/// tells the listeners first and then runs the value's own OnRefreshValue hook.
/// </summary>
public abstract class ASingleValue : AStoreValue, ISingleValue
{
    /// <summary>
    /// Makes a value of the same kind on go; a list uses it to make its entries.
    /// </summary>
    public virtual ASingleValue Create(GameObject go)
    {
        return go.AddComponent(GetType()) as ASingleValue;
    }

    public void OnRefresh(bool isNetReceive = false)
    {
        TellListeners();
        OnRefreshValue(isNetReceive);
    }

    protected virtual void OnRefreshValue(bool isNetReceive)
    {
    }
}
