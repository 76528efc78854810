/// <summary>
/// Read-only store value carrying only a map name string.
/// </summary>
public interface IPVPMapInfoValue : ISingleValue, IStoreValue
{
    string MapName { get; }
}
