/*
 * Character card data: name, index, starting weapon and skin, type, stat ratings held as strings,
 * and free and lock flags.
 */
using UnityEngine;

public interface ICharacterCardValue : ISingleValue, IStoreValue {
    string CharName { get; }
    uint Index { get; }
    uint StartWeapon { get; }
    uint StartSkin { get; }
    uint Type { get; }
    string Attack { get; }
    string Defence { get; }
    string Dex { get; }
    string Skill { get; }
    string Difficult { get; }
    bool CanFree { get; }
    bool IsLock { get; }
}
