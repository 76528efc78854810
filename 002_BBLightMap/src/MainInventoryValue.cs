/*
 * Carries one IsNew_ flag as a component read through IMainInventoryValue. A freshly created
 * instance starts with the flag false.
 */
using ElsaTec.CSValueList;

public class MainInventoryValue : ASingleValue, IMainInventoryValue
{
    public bool IsNew_;
    public bool IsNew { get { return IsNew_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainInventoryValue>();
    }
}
