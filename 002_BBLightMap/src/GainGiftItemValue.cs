/*
 * Holds a gained gift item's type, grade, index, code, amount and name. It can also take all of
 * these from another IGainGiftItemValue through CopyValue.
 */
using UnityEngine;

public class GainGiftItemValue : ASingleValue, IGainGiftItemValue
{
    #region field
    public eGachaItem ItemType_;
    public uint       ItemGrade_;
    public uint       ItemIndex_;
    public string     ItemCode_;
    public int        ItemAmount_;
    public string     ItemName_;
    #endregion field
    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<GainGiftItemValue>();
    }
    #endregion method
    #region property
    public eGachaItem ItemType { get { return ItemType_; } }
    public uint ItemGrade { get { return ItemGrade_; } }
    public uint ItemIndex { get { return ItemIndex_; } }
    public string ItemCode { get { return ItemCode_; } }
    public int ItemAmount { get { return ItemAmount_; } }
    public string ItemName { get { return ItemName_; } }
    #endregion property

    /// <summary>
    /// With null input only ItemType_ becomes eGachaItem.None, while grade, index, code, amount and
    /// name keep their earlier values, so readers should test ItemType first. Otherwise all six
    /// values are copied, and the two strings become shared references.
    /// </summary>
    public void CopyValue(IGainGiftItemValue value)
    {
        if (value == null)
        {
            ItemType_ = eGachaItem.None;
        }
        else
        {
            ItemType_ = value.ItemType;
            ItemGrade_ = value.ItemGrade;
            ItemIndex_ = value.ItemIndex;
            ItemCode_ = value.ItemCode;
            ItemAmount_ = value.ItemAmount;
            ItemName_ = value.ItemName;
        }
    }
}
