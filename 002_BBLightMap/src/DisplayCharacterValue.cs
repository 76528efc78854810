/*
 * Holds the character, weapon and skin indexes for a displayed character. The properties come
 * before Create, which adds the component to a GameObject.
 */
using UnityEngine;

public class DisplayCharacterValue : ASingleValue, IDisplayCharacterValue
{
    #region field
    public uint charIdx_;
    public uint weaponIdx_;
    public uint skinIdx_;
    #endregion field

    #region property
    public uint CharIdx { get { return charIdx_; } }
    public uint WeaponIdx { get { return weaponIdx_; } }
    public uint SkinIdx { get { return skinIdx_; } }
    #endregion property

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<DisplayCharacterValue>();
    }
    #endregion function
}
