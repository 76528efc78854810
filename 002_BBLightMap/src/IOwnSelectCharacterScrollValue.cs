/*
 * Read-only store value holding a selected character index and a skin index.
 */
using UnityEngine;

public interface IOwnSelectCharacterScrollValue : ISingleValue, IStoreValue
{
    int OwnSelectCharacterIndex { get; }
    uint OwnSelectCharcterSkinIndex { get; }
}
