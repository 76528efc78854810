/*
 * Holds one map name string as a component. The string has no initializer, so it is null until
 * assigned.
 */
using ElsaTec.CSValueList;

public class PVPMapInfoValue : ASingleValue , IPVPMapInfoValue
{
    public string MapName_;
    public string MapName { get { return MapName_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<PVPMapInfoValue>();
    }
}
