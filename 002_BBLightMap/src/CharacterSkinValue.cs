/*
 * Links a skin to a character through the character index, skin index, starting weapon and skin
 * name. These are set in public fields and read through properties.
 */
using UnityEngine;

public class CharacterSkinValue : ASingleValue, ICharacterSkinValue
{
    #region field
    public uint charIndex_;
    public uint skinIndex_;
    public uint startWeapon_;
    /// <summary>
    /// Stays null until it is assigned.
    /// </summary>
    public string skinName_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<CharacterSkinValue>();
    }
    #endregion function

    #region property
    public uint CharIndex { get { return charIndex_; } }
    public uint SkinIndex { get { return skinIndex_; } }
    public uint StartWeapon { get { return startWeapon_; } }  
    public string SkinName { get { return skinName_; } }
    #endregion property
}
