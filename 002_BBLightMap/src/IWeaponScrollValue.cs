/// <summary>
/// Read-only store value holding the signed index of the weapon selected in a scroll.
/// </summary>
public interface IWeaponScrollValue : ISingleValue, IStoreValue
{
    int SelectWeaponIndex { get; }
}
