/// <summary>
/// Read-only store value pairing a stage index with a mission index, both signed.
/// </summary>
public interface IStageIndexValue : ISingleValue, IStoreValue
{
    int StageIndex { get; }
    int MissionIndex { get; }
}
