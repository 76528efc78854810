/*
 * Holds two string identifiers and one uint product number as a component. The strings are null
 * until assigned, and Create attaches a new, empty instance.
 */
using ElsaTec.CSValueList;

public class CashPurchaseValue : ASingleValue, ICashPurchaseValue
{
    public string TID_;
    public string TID { get { return TID_; } }
    public string Bill_Product_ID_;
    public string Bill_Product_ID { get { return Bill_Product_ID_; } }
    public uint ProductID_;
    public uint ProductID { get { return ProductID_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<CashPurchaseValue>();
    }
}
