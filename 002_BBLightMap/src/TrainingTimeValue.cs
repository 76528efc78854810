/*
 * Holds a character's training state as a Unity component: the character id, a training index, an
 * IsTraining flag and the finish time. IsTraining_ is stored on its own and is not computed from
 * TrainingFinishTime_, which stays at DateTime.MinValue until assigned.
 */
using System;

public class TrainingTimeValue : ASingleValue, ITrainingTimeValue
{
    #region TrainingTimeValue

    public ulong CharID_ = 0;
    public DateTime TrainingFinishTime_;
    public uint TrainingIndex_ = 0;
    public bool IsTraining_ = false;

    #region implement ITrainingTimeValue
    public ulong CharID
    {
        get { return CharID_; }
    }
    public DateTime TrainingFinishTime
    {
        get { return TrainingFinishTime_; }
    }
    public uint TrainingIndex
    {
        get { return TrainingIndex_; }
    }
    public bool IsTraining
    {
        get { return IsTraining_; }
    }

    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<TrainingTimeValue>();
    }
}
