/*
 * Wraps one IsNew_ flag as a component for IMainTrainingValue. Create attaches a new instance
 * whose flag is false.
 */
using ElsaTec.CSValueList;

public class MainTrainingValue : ASingleValue, IMainTrainingValue
{
    public bool IsNew_;
    public bool IsNew { get { return IsNew_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainTrainingValue>();
    }
}
