/// <summary>
/// A Unity component holding a stage's open and clear flags, both false by default, and its mission
/// index. The MissionIndex getter reads the Missionindex_ field.
/// </summary>
public class StageValue : ASingleValue, IStageValue
{
    #region Stage

    public bool IsOpen_ = false;
    public bool IsClear_ = false;
    public uint Missionindex_ = 0;

    #region implement IStageValue

    public bool IsOpen { get { return IsOpen_; } }
    public bool IsClear { get { return IsClear_; } }
    public uint MissionIndex { get { return Missionindex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<StageValue>();

    }
}
