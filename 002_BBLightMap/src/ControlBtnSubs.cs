/*
 * Drives the attack button tween and the joystick guide from an IControlBtnValue, reacting only to
 * changes: the flags are compared with the copies kept in lastOn and lastCanceled, so refreshes
 * with unchanged flags do nothing.
 */
using UnityEngine;

public class ControlBtnSubs : AVirtualSubscriber
{
	[SerializeField]
	private ControlTweens attackBtnRootTweens;

	[SerializeField]
	private AUIJoystickCommMapper commMapper;

	public IControlBtnValue _value;

	private bool lastCanceled;

	private bool lastOn;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as IControlBtnValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (this._value.IsCancelCommandOn != this.lastOn)
		{
			if (this._value.IsCancelCommandOn)
			{
				if (this.attackBtnRootTweens != null)
				{
					this.attackBtnRootTweens.DoTween(true, 0f);
				}
				if (this._value.NextSpinCommand != CommandType.SpinCommCharged)
				{
					// The guide id is the command's offset from SpinComm_0 in the enum, so
					// SpinComm_0 gives 0; the charged command is excluded and starts no guide.
					int command_id = (int)this._value.NextSpinCommand - (int)CommandType.SpinComm_0;
					if (this.commMapper != null)
					{
						this.commMapper.OnStartGuide(command_id);
					}
				}
				this.lastOn = this._value.IsCancelCommandOn;
			}
			else
			{
				this.lastOn = this._value.IsCancelCommandOn;
				if (this.commMapper != null)
				{
					this.commMapper.OnStopGuide();
				}
			}
		}
		// A cancel plays the tween backward only when it first turns on; lastCanceled is updated
		// on every refresh so the next rise is detected.
		if (this._value.IsCanceled != this.lastCanceled && this._value.IsCanceled && this.attackBtnRootTweens != null)
		{
			this.attackBtnRootTweens.DoTween(false, 0f);
		}
		this.lastCanceled = this._value.IsCanceled;
	}
}
