/*
 * Stores one int control type on a component attached by Create. The Type property reads it.
 */
using UnityEngine;

public class ControlValue : ASingleValue,IControlValue
{
    #region field
    public int Type_;
    #endregion field
    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<ControlValue>();
    }
    #endregion function
    #region property
    public int Type { get { return Type_; } }
    #endregion property
}
