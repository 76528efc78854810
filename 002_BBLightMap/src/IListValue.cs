/// <summary>
/// Store list with a count; entries fetched by id or slot.
/// </summary>
public interface IListValue : IStoreValue
{
    int Count { get; }
    ISingleValue Get(int id);
	ISingleValue Select(int slot);
}
