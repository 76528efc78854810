using UnityEngine;

/// <summary>
/// Declared in the same file as its implementation. Readers get the character, weapon and skin
/// indexes without the writable fields.
/// </summary>
public interface IDisplayCharacterValue : ISingleValue
{
    #region property
    uint CharIdx { get; }
    uint WeaponIdx { get; }
    uint SkinIdx { get; }
    #endregion property
}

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
