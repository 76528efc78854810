/// <summary>
/// Store value holding the mode scroll position as an int index.
/// </summary>
public interface IModeScrollIndexValue : ISingleValue, IStoreValue
{
	int ModeIndex { get; }
}
