/// <summary>
/// A Unity component holding an inventory's MaxCount, zero until MaxCount_ is set, exposed
/// read-only through IInventoryValue.
/// </summary>
public class InventoryValue : ASingleValue, IInventoryValue
{
    #region InventoryValue
    public uint MaxCount_ = 0;


    #region implement IInventoryValue
    public uint MaxCount { get { return MaxCount_; } }
    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<InventoryValue>();
    }
}
