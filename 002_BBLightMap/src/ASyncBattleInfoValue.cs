/*
 * Holds one set of battle-info data as a Unity component. The public underscore fields are written
 * directly, and the matching read-only properties expose them through IASyncBattleInfoValue.
 * Create adds a fresh instance of this type to the given GameObject, so all its fields start at
 * their defaults.
 */
using ElsaTec.CSValueList;

public class ASyncBattleInfoValue : ASingleValue, IASyncBattleInfoValue
{
    public bool IsSearch_;
    public bool IsSearch { get { return IsSearch_; } }
    public uint NormalWin_;
    public uint NormalWin { get { return NormalWin_; } }
    public uint NormalLose_;
    public uint NormalLose { get { return NormalLose_; } }
    public uint TourneyWin_;
    public uint TourneyWin { get { return TourneyWin_; } }
    public uint TourneyLose_;
    public uint TourneyLose { get { return TourneyLose_; } }
    public uint CharacterIndex_;
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint CharacterLevel_;
    public uint CharacterLevel { get { return CharacterLevel_; } }
    public uint MaxSkillSlot_;
    public uint MaxSkillSlot { get { return MaxSkillSlot_; } }
    /// <summary>
    /// None of the four arrays has an initializer, so each stays null until assigned, and nothing
    /// here ties their lengths to MaxSkillSlot_. Each getter returns the array itself, so callers
    /// can change its elements even through the read-only interface.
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
        return go.AddComponent<ASyncBattleInfoValue>();
    }
}
