/// <summary>
/// Read-only store value telling whether a stage is open and cleared, with its mission index.
/// </summary>
public interface IStageValue : ISingleValue, IStoreValue
{
    bool IsOpen { get; }
    bool IsClear { get; }
    uint MissionIndex { get; }
}
