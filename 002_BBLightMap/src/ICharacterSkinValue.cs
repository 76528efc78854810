/*
 * Skin entry tying a character index to skin index, start weapon and name.
 */
using UnityEngine;

public interface ICharacterSkinValue : ISingleValue, IStoreValue {
    uint CharIndex { get; }
    uint SkinIndex { get; }
    uint StartWeapon { get; }
    string SkinName { get; }
}
