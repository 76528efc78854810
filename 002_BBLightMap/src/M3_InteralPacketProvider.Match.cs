/// <summary>
/// The relay's match part: the exit popup's answer goes to the general publisher.
/// </summary>
public partial class M3_InteralPacketProvider
{
	public void OnExitPopup(bool isExit)
	{
		generalPublisher.SetExitPopup(isExit);
	}
}
