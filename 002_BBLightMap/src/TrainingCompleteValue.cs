/// <summary>
/// A Unity component holding one training-complete flag, false by default, written through
/// IsTrainingComplete_ and read through ITrainingCompleteValue.
/// </summary>
public class TrainingCompleteValue : ASingleValue, ITrainingCompleteValue
{
    #region TrainingCompleteValue
    public bool IsTrainingComplete_ = false;

    #region implement ITrainingCompleteValue
    public bool IsTrainingComplete
    {
        get { return IsTrainingComplete_; }
    }

    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TrainingCompleteValue>();
    }
}
