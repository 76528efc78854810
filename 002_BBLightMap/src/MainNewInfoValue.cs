/*
 * Holds a single IsNew_ flag as a component exposed through IMainNewInfoValue. Create attaches a
 * new instance with the flag starting at false.
 */
using ElsaTec.CSValueList;

public class MainNewInfoValue : ASingleValue, IMainNewInfoValue
{
    public bool IsNew_;
    public bool IsNew { get { return IsNew_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainNewInfoValue>();
    }
}
