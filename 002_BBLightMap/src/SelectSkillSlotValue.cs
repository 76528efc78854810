/// <summary>
/// A Unity component holding references to the previous and the current skill slot GameObjects,
/// both null until set. The getters return those same objects, and Unity reports a destroyed one as
/// null.
/// </summary>
public class SelectSkillSlotValue : ASingleValue, ISelectSkillSlotValue
{
    #region SelectSkillSlot

    public UnityEngine.GameObject BeforeSlot_ = null;
    public UnityEngine.GameObject SelctSlot_ = null;

    #region implement ISelectSkillSlotValue

    public UnityEngine.GameObject BeforeSlot { get { return BeforeSlot_; } }
    public UnityEngine.GameObject SelctSlot { get { return SelctSlot_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<SelectSkillSlotValue>();
    }
}
