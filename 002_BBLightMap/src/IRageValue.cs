/// <summary>
/// Read-only store value holding a current ratio and an integer HasUltimate.
/// </summary>
public interface IRageValue : ISingleValue, IStoreValue
{
    float CurrRatio { get; }
    int HasUltimate { get; }
}
