/// <summary>
/// Read-only store value with the stage page's current and highest stage index.
/// </summary>
public interface IStagePageValue : ISingleValue, IStoreValue
{
    int currStageIndex { get; }
    int maxStageIndex { get; }
}
