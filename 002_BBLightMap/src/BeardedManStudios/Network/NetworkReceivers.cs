/*
 * Receiver targets, numbered implicitly from All at 0 to MessageGroup at 8.
 */
namespace BeardedManStudios.Network
{
	public enum NetworkReceivers
	{
		All = 0,
		AllBuffered,
		Others,
		OthersBuffered,
		Server,
		AllProximity,
		OthersProximity,
		Owner,
		MessageGroup,
	}
}
