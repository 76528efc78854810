/// <summary>
/// A Unity component describing one shop product: its index, shop type, code, name and description,
/// and the item and character it refers to. It also holds costs in cash, gold, ruby and honor, a
/// gacha ticket index, usage days, purchase count and maximum, base costs and a private index.
/// Numeric fields start at zero, the strings start as null and ShopType_ starts at its enum default
/// until set. IProductValue getters return each field unchanged, so the reader must work out any
/// derived price or availability. Create adds a new ProductValue to the given GameObject.
/// </summary>
public class ProductValue : ASingleValue, IProductValue
{
    #region Product

    public uint ProductIndex_ = 0;
    public eShop ShopType_;
    public string ProductCode_;
    public string ProductName_;
    public string ProductDesc_;
    public uint ItemIndex_ = 0;
    public uint CostCash_ = 0;
    public uint CostGold_ = 0;
    public uint CostRuby_ = 0;
    public uint CostHonor_ = 0;
    public uint GachaTicketIdx_ = 0;
    public uint UsingDay_ = 0;
    public uint PurchaseCount_ = 0;
    public uint ItemMaxCount_ = 0;
    public uint CostBaseGold_ = 0;
    public uint CostBaseRuby_ = 0;
    public uint PrivateIndex_ = 0;
    public uint CharIndex_ = 0;

    #region implement IProductValue

    public uint ProductIndex { get { return ProductIndex_; } }
    public eShop ShopType { get { return ShopType_; } }
    public string ProductCode { get { return ProductCode_; } }
    public string ProductName { get { return ProductName_; } }
    public string ProductDesc { get { return ProductDesc_; } }
    public uint ItemIndex { get { return ItemIndex_; } }
    public uint CostCash { get { return CostCash_; } }
    public uint CostGold { get { return CostGold_; } }
    public uint CostRuby { get { return CostRuby_; } }
    public uint CostHonor { get { return CostHonor_; } }
    public uint GachaTicketIdx { get { return GachaTicketIdx_; } }
    public uint UsingDay { get { return UsingDay_; } }
    public uint PurchaseCount { get { return PurchaseCount_; } }
    public uint ItemMaxCount { get { return ItemMaxCount_; } }
    public uint CostBaseGold { get { return CostBaseGold_; } }
    public uint CostBaseRuby { get { return CostBaseRuby_; } }
    public uint PrivateIndex { get { return PrivateIndex_; } }
    public uint CharIndex { get { return CharIndex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ProductValue>();
    }
}
