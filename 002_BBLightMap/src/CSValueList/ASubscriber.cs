using UnityEngine;

/// <summary>
/// A subscriber that code binds explicitly, such as a row of a list: SetValue(value) shows that
/// value from then on, SetValue(null) unbinds it.
/// </summary>
public abstract class ASubscriber : MonoBehaviour
{
    public ISingleValue iValue { get; private set; }

    public void SetValue(ISingleValue v)
    {
        if (iValue != null) iValue.RemoveListener(gameObject);
        iValue = v;
        if (iValue == null) return;
        iValue.AddListener(gameObject);
        Show();
    }

    /// <summary>
    /// Shows the bound value; called on binding and on every refresh of it.
    /// </summary>
    protected internal abstract void Show();
}
