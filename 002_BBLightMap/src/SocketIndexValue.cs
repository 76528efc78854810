/*
 * Stores one unsigned socket index on a component attached by Create.
 */
using UnityEngine;

public class SocketIndexValue : ASingleValue, ISocketIndexValue
{
    #region field
    public uint SocketIndex_;
    #endregion

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<SocketIndexValue>();
    }
    #endregion

    #region property
    public uint SocketIndex { get { return SocketIndex_; } }
    #endregion
}
