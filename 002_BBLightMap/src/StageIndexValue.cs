/// <summary>
/// A Unity component pairing a stage index with a mission index, both int and zero by default, read
/// through IStageIndexValue.
/// </summary>
public class StageIndexValue : ASingleValue, IStageIndexValue
{
    #region StageIndex

    public int StageIndex_;
    public int MissionIndex_;

    #region implement IStageIndexValue

    public int StageIndex { get { return StageIndex_; } }
    public int MissionIndex { get { return MissionIndex_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<StageIndexValue>();
    }
}
