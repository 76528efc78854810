/*
 * Command info with the completed command string and a closed flag.
 */
using UnityEngine;

public interface ICommandInfoValue : ISingleValue, IStoreValue
{
    string CommandComplete { get; }
    bool IsClosed { get; }
}
