/// <summary>
/// A Unity component wrapping a uint array of mission progress. The field is null until assigned,
/// and the getter returns that same array.
/// </summary>
public class MissionProgressValue : ASingleValue, IMissionProgressValue
{
    #region MissionProgress

    public uint[] MissionProgress_;

    #region implement IMissionProgressValue

    public uint[] MissionProgress { get { return MissionProgress_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MissionProgressValue>();
    }
}
