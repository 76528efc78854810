/*
 * Read-only training state of a character: its ID, finish time, training index and an in-training
 * flag.
 */
using System;

public interface ITrainingTimeValue : ISingleValue, IStoreValue
{
    ulong CharID { get; }
    DateTime TrainingFinishTime { get; }
    uint TrainingIndex { get; }
    bool IsTraining { get; }
}
