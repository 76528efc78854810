using UnityEngine;

/// <summary>
/// Opens the level-up popups when a level-up arrives: the account's first, with the character's
/// queued after it when both levelled up, else the character's alone.
/// </summary>
public class LevelupSubs : AVirtualSubscriber
{
	public GameObject popupRoot;
	public UILevelupPopupController accountPopup;
	public GameObject characterPopup;

	ILevelupValue _value;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		_value = val as ILevelupValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (!_value.IsAccountLevelup && !_value.IsCharacterLevelup)
		{
			return;
		}
		popupRoot.SetActive(true);
		accountPopup.gameObject.SetActive(_value.IsAccountLevelup);
		characterPopup.SetActive(!_value.IsAccountLevelup);
		accountPopup.IsNextPopup = _value.IsAccountLevelup && _value.IsCharacterLevelup;
		accountPopup.NextPopup = characterPopup;
	}
}
