/// <summary>
/// A Unity component holding the card index chosen for an arena skill slot, zero by default, read
/// through ISelectArenaSkillSlotValue.
/// </summary>
public class SelectArenaSkillSlotValue : ASingleValue, ISelectArenaSkillSlotValue
{
    #region SelectArenaSkillSlot

    public uint CardIndex_ = 0;

    #region implement ISelectArenaSkillSlotValue

    public uint CardIndex { get { return CardIndex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<SelectArenaSkillSlotValue>();
    }
}
