/// <summary>
/// The UI's relay ("internal packets"): each member passes a screen's event to the publisher method
/// or store value its name names.
/// </summary>
public partial class M3_InteralPacketProvider : MonoSingleton_Scene<M3_InteralPacketProvider>
{
	public GeneralPagePublisher generalPublisher;

	public void OnServerWait(bool isWait)
	{
		generalPublisher.SetServerWait(isWait);
	}

	public void OnClientMsg(eClientMsg msg)
	{
		generalPublisher.SetClientMsg(msg);
	}
}
