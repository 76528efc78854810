/*
 * Pairs a packet type with a cl_ms.Error code, so readers can tell which packet the error belongs
 * to.
 */
using UnityEngine;

public class ErrorCodeValue : ASingleValue, IErrorCodeValue
{
    #region field
    public ushort PacketType_;
    public cl_ms.Error ErrorCode_;
    #endregion

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<ErrorCodeValue>();
    }
    #endregion

    #region property
    public ushort PacketType { get { return PacketType_; } }
    public cl_ms.Error ErrorCode { get { return ErrorCode_; } }
    #endregion
}
