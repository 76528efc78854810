/// <summary>
/// Read-only store value: search flag, character index and level, maximum skill slots, and arrays
/// of equipped skill and item indexes and levels.
/// </summary>
public interface IPVPBattleInfoValue : ISingleValue, IStoreValue
{
    bool IsSearch { get; }
    uint CharacterIndex { get; }
    uint CharacterLevel { get; }
    uint MaxSkillSlot { get; }
    uint[] EquipSkillIndexes { get; }
    uint[] EquipSkillLevels { get; }
    uint[] EquipItemIndexes { get; }
    uint[] EquipItemLevels { get; }
}
