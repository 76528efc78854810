/*
 * Store value holding the current character index, as an int.
 */
using UnityEngine;

public interface ICharacterPageValue : ISingleValue, IStoreValue {
    int CurrCharacterIndex { get; }
}
