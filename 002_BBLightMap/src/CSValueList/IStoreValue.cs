/// <summary>
/// Anything the store holds: a single value or a list of values.
/// </summary>
public interface IStoreValue
{
}
