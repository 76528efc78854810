/*
 * Holds one IsNew_ flag as a component read through IMainSkillValue. New instances start with the
 * flag false.
 */
using ElsaTec.CSValueList;

public class MainSkillValue : ASingleValue, IMainSkillValue
{
    public bool IsNew_;
    public bool IsNew { get { return IsNew_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainSkillValue>();
    }
}
