/*
 * Drives the owner's heartbeat gauge from an ISpinChargerValue: it shows the gauge when charging
 * starts, hides it when charging stops, passing whether the charge reached maximum, and sets the
 * angle on each refresh while charging. isLastCharging_ keeps the previous state so showing and
 * hiding run only on changes.
 */
using UnityEngine;

public class SpinChargerOwnerSubs : AVirtualSubscriber
{
	[SerializeField]
	private BBUI_HearBeat heart_beat;

	public ISpinChargerValue _value;

	private bool isLastCharging_;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as ISpinChargerValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (this._value == null)
		{
			return;
		}
		if (this.isLastCharging_ != this._value.IsCharging)
		{
			this.isLastCharging_ = this._value.IsCharging;
			if (this._value.IsCharging)
			{
				this.heart_beat.VisibleOn();
			}
			else
			{
				this.heart_beat.VisibleOff(this._value.IsMaxCharged);
			}
		}
		if (this._value.IsCharging)
		{
			this.heart_beat.SetAngle(this._value.AngleCharged);
		}
	}
}
