/*
 * Holds a single IsNew flag on a component that Create attaches to a GameObject.
 */
using UnityEngine;

public class MainCharacterValue : ASingleValue, IMainCharacterValue
{
    #region field
    public bool IsNew_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<MainCharacterValue>();
    }
    #endregion function

    #region property
    public bool IsNew
    {
        get { return IsNew_; }
    }
    #endregion property
}
