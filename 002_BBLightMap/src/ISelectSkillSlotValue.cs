/// <summary>
/// Read-only store value with two slot objects: the one selected before and the one selected now.
/// </summary>
public interface ISelectSkillSlotValue : ISingleValue, IStoreValue
{
    UnityEngine.GameObject BeforeSlot { get; }
    UnityEngine.GameObject SelctSlot { get; }
}
