/// <summary>
/// A Unity component holding a private product's index, purchase count, item maximum, and base gold
/// and ruby costs. Every field starts at zero and is set from outside. IPrivateProductValue returns
/// each field unchanged, with no logic linking one field to another.
/// </summary>
public class PrivateProductValue : ASingleValue, IPrivateProductValue
{
    #region PrivateProduct

    public uint ProductIndex_ = 0;
    public uint PurchaseCount_ = 0;
    public uint ItemMaxCount_ = 0;
    public uint CostBaseGold_ = 0;
    public uint CostBaseRuby_ = 0;

    #region implement IPrivateProductValue

    public uint ProductIndex { get { return ProductIndex_; } }
    public uint PurchaseCount { get { return PurchaseCount_; } }
    public uint ItemMaxCount { get { return ItemMaxCount_; } }
    public uint CostBaseGold { get { return CostBaseGold_; } }
    public uint CostBaseRuby { get { return CostBaseRuby_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<PrivateProductValue>();
    }
}
