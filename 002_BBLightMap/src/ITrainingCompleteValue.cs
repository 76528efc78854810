/// <summary>
/// Read-only store value with one flag telling whether training is complete.
/// </summary>
public interface ITrainingCompleteValue : ISingleValue, IStoreValue
{
    bool IsTrainingComplete { get; }
}
