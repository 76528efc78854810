/// <summary>
/// Boss mission entry pairing a boss id with its progress value.
/// </summary>
public interface IBossMissionValue : ISingleValue, IStoreValue
{
	int bossId { get; }
	int bossProg { get; }
}
