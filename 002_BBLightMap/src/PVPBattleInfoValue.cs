/*
 * Holds battle-info data as a component: a search flag, a character index and level, a skill-slot
 * count and four uint arrays. The fields are exposed read-only through IPVPBattleInfoValue.
 */
using ElsaTec.CSValueList;

public class PVPBattleInfoValue : ASingleValue, IPVPBattleInfoValue
{
    public bool IsSearch_;
    public bool IsSearch { get { return IsSearch_; } }
    public uint CharacterIndex_;
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint CharacterLevel_;
    public uint CharacterLevel { get { return CharacterLevel_; } }
    public uint MaxSkillSlot_;
    public uint MaxSkillSlot { get { return MaxSkillSlot_; } }
    /// <summary>
    /// The arrays start null, and MaxSkillSlot_ is never checked against their lengths. Each getter
    /// returns the live array, so its elements remain writable by callers.
    /// </summary>
    public uint[] EquipSkillIndexes_;
    public uint[] EquipSkillIndexes { get { return EquipSkillIndexes_; } }
    public uint[] EquipSkillLevels_;
    public uint[] EquipSkillLevels { get { return EquipSkillLevels_; } }
    public uint[] EquipItemIndexes_;
    public uint[] EquipItemIndexes { get { return EquipItemIndexes_; } }
    public uint[] EquipItemLevels_;
    public uint[] EquipItemLevels { get { return EquipItemLevels_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<PVPBattleInfoValue>();
    }
}
