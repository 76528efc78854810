/// <summary>
/// Opens the client-message popup with the message GeneralPagePublisher.SetClientMsg sets
/// (ClientMsgValue); None opens nothing.
/// </summary>
public class ClientMsgSubs : AVirtualSubscriber
{
	public ClientErrorPopupTwnBtnHandler popup;

	IClientMsgValue _value;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		_value = val as IClientMsgValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (_value.ClientMsg == eClientMsg.None)
		{
			return;
		}
		popup.SetErrorType(_value.ClientMsg);
		popup.gameObject.SetActive(true);
	}
}
