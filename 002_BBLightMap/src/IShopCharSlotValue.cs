/*
 * Read-only shop character slot: character ID, gold and ruby amounts as int, and an owned flag.
 */
using UnityEngine;

public interface IShopCharSlotValue : ISingleValue, IStoreValue
{
    uint charId { get; }
    int gold { get; }
    int ruby { get; }
    bool isHave { get; }
}
