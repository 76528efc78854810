/*
 * Shows one guide object for the next spin command while cancel-command input is on: a numbered
 * guide from commandGuideList for an ordinary spin command, or spinChargeGuide for the charged
 * one. lastActivatedGuide_ tracks the single guide that is on, so that switching to another guide
 * hides the previous one.
 */
using UnityEngine;

public class NextSpinCommandSubs : AVirtualSubscriber
{
	[SerializeField]
	private GameObject spinChargeGuide;

	[SerializeField]
	private GameObject[] commandGuideList;

	private GameObject lastActivatedGuide_;

	private IControlBtnValue _value;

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
		// When cancel input is off the guide is hidden but still remembered, so a later switch
		// hides or reuses that same object.
		if (!this._value.IsCancelCommandOn)
		{
			if (this.lastActivatedGuide_ != null)
			{
				this.lastActivatedGuide_.SetActive(false);
			}
			return;
		}
		if (this._value.NextSpinCommand == CommandType.None)
		{
			if (this.lastActivatedGuide_ != null)
			{
				this.lastActivatedGuide_.SetActive(false);
			}
			this.lastActivatedGuide_ = null;
			return;
		}
		// A command that is not a spin command leaves the current guide as it is.
		if (!ACommandChecker.IsSpinCommandType(this._value.NextSpinCommand))
		{
			return;
		}
		// The index is the command's offset from SpinComm_0, so SpinComm_0 maps to element 0; an
		// index past the array end or an empty slot leaves the current guide unchanged.
		int guideIndex = (int)this._value.NextSpinCommand - (int)CommandType.SpinComm_0;
		if (this._value.NextSpinCommand != CommandType.SpinCommCharged)
		{
			if (this.commandGuideList.Length <= guideIndex)
			{
				return;
			}
			if (this.commandGuideList[guideIndex] == null)
			{
				return;
			}
			if (this.lastActivatedGuide_ != null && this.lastActivatedGuide_ != this.commandGuideList[guideIndex])
			{
				this.lastActivatedGuide_.SetActive(false);
			}
			this.lastActivatedGuide_ = this.commandGuideList[guideIndex];
			this.lastActivatedGuide_.SetActive(true);
		}
		else if (this.spinChargeGuide != null)
		{
			if (this.lastActivatedGuide_ != null && this.lastActivatedGuide_ != this.spinChargeGuide)
			{
				this.lastActivatedGuide_.SetActive(false);
			}
			this.lastActivatedGuide_ = this.spinChargeGuide;
			this.lastActivatedGuide_.SetActive(true);
		}
	}
}
