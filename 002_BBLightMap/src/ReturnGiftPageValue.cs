/*
 * Stores which eUIPage to return to, set through ReturnPage_ and read through ReturnPage.
 */
using UnityEngine;

public class ReturnGiftPageValue : ASingleValue, IReturnGiftPageValue
{
    #region field
    public eUIPage ReturnPage_;
    #endregion

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<ReturnGiftPageValue>();
    }
    #endregion

    #region property
    public eUIPage ReturnPage { get { return ReturnPage_; } }
    #endregion
}
