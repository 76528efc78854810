/// <summary>
/// A Unity component holding a TID string, null until set, and a billing product id that starts at
/// zero, both read-only through IOneStoreIAPValue.
/// </summary>
public class OneStoreIAPValue : ASingleValue, IOneStoreIAPValue
{
    #region OneStoreIAP

    public string TID_;
    public ulong Bill_Product_ID_ = 0;

    #region implement IOneStoreIAPValue

    public string TID { get { return TID_; } }
    public ulong Bill_Product_ID { get { return Bill_Product_ID_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<OneStoreIAPValue>();
    }
}
