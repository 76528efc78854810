/*
 * Describes one character card: name, index, starting weapon and skin, type, text values for
 * attack, defence, dex, skill and difficulty, and free and lock flags. Create attaches it to a
 * GameObject, and properties return each field unchanged.
 */
using UnityEngine;

public class CharacterCardValue : ASingleValue, ICharacterCardValue
{
    #region field
    public string charName_;  //char_idx 
    public uint index_;        // uid
    public uint startWeapon_;
    public uint startSkin_;
    public uint type_;     //attacktype 
    /// <summary>
    /// Attack through difficulty are strings, not numbers, so no numeric range or arithmetic
    /// applies to them here.
    /// </summary>
    public string attack_;      // attack 
    public string defence_;    // defense 
    public string dex_;        // avoid
    public string skill_;    // skill 
    public string difficult_;    // deifficulty 
    /// <summary>
    /// canFree_ and isLock_ are independent flags, and nothing here prevents both from being true.
    /// </summary>
    public bool canFree_;
    public bool isLock_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<CharacterCardValue>();
    }
    #endregion function

    #region property
    public string CharName
    {
        get { return charName_; }
    }
    public uint Index
    {
        get { return index_; }
    }
    public uint StartWeapon
    {
        get { return startWeapon_; }
    }
    public uint StartSkin
    {
        get { return startSkin_; }
    }
    public uint Type
    {
        get { return type_; }
    }
    public string Attack
    {
        get { return attack_; }
    }
    public string Defence
    {
        get { return defence_; }
    }
    public string Dex
    {
        get { return dex_; }
    }
    public string Skill
    {
        get { return skill_; }
    }
    public string Difficult
    {
        get { return difficult_; }
    }
    public bool CanFree
    {
        get { return canFree_; }
    }
    public bool IsLock
    {
        get { return isLock_; }
    }
    #endregion property
}
