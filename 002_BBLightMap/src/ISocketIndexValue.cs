/*
 * Read-only store value holding a single unsigned socket index.
 */
using UnityEngine;

public interface ISocketIndexValue : ISingleValue, IStoreValue
{
    uint SocketIndex { get; }
}
