/// <summary>
/// A Unity component holding the selected weapon index for a weapon scroll, zero by default, read
/// through IWeaponScrollValue.
/// </summary>
public class WeaponScrollValue : ASingleValue, IWeaponScrollValue
{
    #region WeaponScroll

    public int SelectWeaponIndex_ = 0;

    #region implement IWeaponScrollValue

    public int SelectWeaponIndex { get { return SelectWeaponIndex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<WeaponScrollValue>();
    }
}
