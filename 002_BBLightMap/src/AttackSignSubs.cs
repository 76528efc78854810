/*
 * Shows a special object when the attached attack-sign value reports the Crash option; the value
 * is captured on switch and read on each refresh.
 */
using UnityEngine;

public class AttackSignSubs : AVirtualSubscriber
{
	public IAttackSignValue _value;

	[SerializeField]
	private GameObject specialObj;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as IAttackSignValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		// Nothing is shown until a switch has supplied an IAttackSignValue; a value of any other
		// type leaves this null.
		if (this._value == null)
		{
			return;
		}
		if (this._value.Opt == AttackSignValue.Option.Crash && this.specialObj != null)
		{
			this.specialObj.SetActive(true);
		}
	}
}
