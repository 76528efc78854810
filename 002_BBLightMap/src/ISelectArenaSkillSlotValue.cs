/// <summary>
/// Read-only store value holding the card index chosen for an arena skill slot.
/// </summary>
public interface ISelectArenaSkillSlotValue : ISingleValue, IStoreValue
{
    uint CardIndex { get; }
}
