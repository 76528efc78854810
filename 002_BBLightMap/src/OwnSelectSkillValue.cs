/// <summary>
/// A Unity component holding one selected skill index, zero by default, written through
/// OwnSelectSkillIndex_ and read through IOwnSelectSkillValue.
/// </summary>
public class OwnSelectSkillValue : ASingleValue, IOwnSelectSkillValue
{
    #region OwnSelectSkillValue

    public int OwnSelectSkillIndex_ = 0;

    #region implement IOwnSelectSkillValue

    public int OwnSelectSkillIndex { get { return OwnSelectSkillIndex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<OwnSelectSkillValue>();
    }
}
