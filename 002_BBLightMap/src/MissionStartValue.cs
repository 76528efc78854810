/// <summary>
/// A Unity component carrying one Result flag for a mission start, false by default, read through
/// IMissionStartValue.
/// </summary>
public class MissionStartValue : ASingleValue, IMissionStartValue
{
    #region MissionStart

    public bool Result_;

    #region implement IMissionStartValue

    public bool Result { get { return Result_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MissionStartValue>();
    }
}
