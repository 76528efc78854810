/// <summary>
/// Attack selection state: chosen attack code, completion flag and open/close flags.
/// </summary>
public interface IAttackSelectValue : ISingleValue, IStoreValue {
    string AttackCode { get; }
    bool IsSelectDone { get; }
    bool IsOpen { get; }
    bool IsClose { get; }
}
