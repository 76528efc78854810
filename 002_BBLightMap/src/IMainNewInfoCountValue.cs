/// <summary>
/// Store value counting new info items as an int.
/// </summary>
public interface IMainNewInfoCountValue : ISingleValue, IStoreValue
{
	int NewInfoCount					{ get; }	
}
