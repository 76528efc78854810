/// <summary>
/// Read-only store value holding one IsWait flag for waiting on the server.
/// </summary>
public interface IServerWaitValue : ISingleValue, IStoreValue
{
    bool IsWait { get; }
}
