/*
 * Displays a localized command-complete banner from an ICommandInfoValue, and hides it whenever
 * the value reports closed.
 */
using UnityEngine;

public class CommandInfoSubs : AVirtualSubscriber
{
	[SerializeField]
	private GameObject commandComplteObj;

	[SerializeField]
	private UILocalize commandComplteLabel;

	public ICommandInfoValue _value;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as ICommandInfoValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (this._value.IsClosed)
		{
			this.commandComplteObj.SetActive(false);
			return;
		}
		// The object is turned off before the key is set and back on afterward, so the banner
		// restarts for each new name; an empty name leaves it unchanged.
		if (this._value.CommandComplete.Length > 0 && this.commandComplteObj != null)
		{
			this.commandComplteObj.SetActive(false);
			this.commandComplteLabel.key = this._value.CommandComplete;
			this.commandComplteLabel.SendMessage("OnLocalize", SendMessageOptions.DontRequireReceiver);
			this.commandComplteObj.SetActive(true);
		}
	}
}
