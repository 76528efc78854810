/*
 * Holds the selected character index (signed) and skin index (unsigned) for a scrolling selection.
 * The skin field and property keep the spelling Charcter.
 */
using UnityEngine;

public class OwnSelectCharacterScrollValue : ASingleValue, IOwnSelectCharacterScrollValue
{
    #region field
    public int OwnSelectCharacterIndex_;
    public uint OwnSelectCharcterSkinIndex_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<OwnSelectCharacterScrollValue>();
    }
    #endregion function

    #region property
    public int OwnSelectCharacterIndex { get { return OwnSelectCharacterIndex_; } }
    public uint OwnSelectCharcterSkinIndex { get { return OwnSelectCharcterSkinIndex_; } }
    #endregion property
}
