/// <summary>
/// Page summary counting maximum missions and missions done.
/// </summary>
public interface IBRoyalPageValue : ISingleValue, IStoreValue
{
	int maxMission { get; }
	int doneMission { get; }
}
