/*
 * Holds the current character index for a page as a signed int, so a negative value can be stored.
 * Create attaches the component.
 */
using UnityEngine;

public class CharacterPageValue : ASingleValue, ICharacterPageValue
{
    #region field
    public int		CurrCharacterIndex_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<CharacterPageValue>();
    }
    #endregion function

    #region property
    public int CurrCharacterIndex { get { return CurrCharacterIndex_; } }
    #endregion property
}
