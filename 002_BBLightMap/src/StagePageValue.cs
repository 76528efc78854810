/// <summary>
/// A Unity component holding the current and the maximum stage index for a page, both zero until
/// other code sets them.
/// </summary>
public class StagePageValue : ASingleValue, IStagePageValue
{
    public int currStageIndex_ = 0;
    public int maxStageIndex_ = 0;
    public int currStageIndex { get { return currStageIndex_; } }
    public int maxStageIndex { get { return maxStageIndex_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<StagePageValue>();
    }
}
