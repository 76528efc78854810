/*
 * Wraps a single bool, ShopResult_, as a component exposed read-only through IBuyResultValue.
 */
using ElsaTec.CSValueList;


public class BuyResultValue : ASingleValue, IBuyResultValue
{
    public bool ShopResult_;
    public bool ShopResult { get { return ShopResult_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<BuyResultValue>();
    }
}
