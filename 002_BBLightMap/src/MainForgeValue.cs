/*
 * Holds a single IsNew_ flag as a component. Create adds a new instance with the flag false.
 */
using ElsaTec.CSValueList;

public class MainForgeValue : ASingleValue, IMainForgeValue
{
    public bool IsNew_;
    public bool IsNew { get { return IsNew_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainForgeValue>();
    }
}
