/// <summary>
/// Reports whether an assassination run may start, as a store value.
/// </summary>
public interface IAssassinStart : ISingleValue, IStoreValue {
    bool IsAbleAssassinStart { get; }
}
