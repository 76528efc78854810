/// <summary>
/// A Unity component holding one eLevelOfDifficulty, at the enum default until LevelOfDifficulty_
/// is set, read through ILevelOfDifficultyValue.
/// </summary>
public class LevelOfDifficultyValue : ASingleValue, ILevelOfDifficultyValue
{
    #region LevelOfDifficultyValue

    public eLevelOfDifficulty LevelOfDifficulty_;

    #region ILevelOfDifficultyValue

    public eLevelOfDifficulty LevelOfDifficulty { get { return LevelOfDifficulty_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<LevelOfDifficultyValue>();
    }

}
