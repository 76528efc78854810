/*
 * Carries one eClientMsg value, written to ClientMsg_ and read through ClientMsg. Create adds the
 * component to a GameObject.
 */
using UnityEngine;

public class  ClientMsgValue :ASingleValue,IClientMsgValue
{
    #region field
    public eClientMsg ClientMsg_; 
    #endregion field
    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<ClientMsgValue>();
    }
    #endregion function
    #region property
    public eClientMsg ClientMsg { get { return ClientMsg_; } }
    #endregion property
}
