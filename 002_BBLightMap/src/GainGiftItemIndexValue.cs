/*
 * Stores one signed gift item index on a component. Create attaches it, and Index reads it.
 */
using UnityEngine;

public class GainGiftItemIndexValue : ASingleValue, IGainGiftItemIndexValue
{
    #region field
    public int Index_;
    #endregion field
    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<GainGiftItemIndexValue>();
    }
    #endregion method
    #region property
    public int Index { get { return Index_; } }
    #endregion property
}
