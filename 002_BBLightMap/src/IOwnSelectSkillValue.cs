/// <summary>
/// Read-only store value holding one selected skill index; listeners see its refreshes.
/// </summary>
public interface IOwnSelectSkillValue : ISingleValue, IStoreValue
{
    int OwnSelectSkillIndex { get; }
}
