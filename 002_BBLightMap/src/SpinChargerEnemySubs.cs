/*
 * Shows an enemy's spin charge as a number on testLabel that eases toward the charged angle:
 * refresh sets the target while charging and resets everything to 0 when not, and Update moves
 * currCharged_ toward the target until they match.
 */
using UnityEngine;

public class SpinChargerEnemySubs : AVirtualSubscriber
{
	[SerializeField]
	private UILabel testLabel;

	[SerializeField]
	private GameObject maxEff;

	public ISpinChargerValue _value;

	private float currCharged_;

	private float targetCharged_;

	private bool interpolating_;

	protected override void _OnAwake()
	{
		this.interpolating_ = false;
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
		if (this._value.IsCharging)
		{
			this.interpolating_ = true;
			this.targetCharged_ = this._value.AngleCharged;
			this.testLabel.text = string.Empty + (int)this.currCharged_;
		}
		else
		{
			this.interpolating_ = false;
			this.targetCharged_ = 0f;
			this.currCharged_ = 0f;
			this.testLabel.text = "Done";
		}
		// maxEff is turned on only after charging has ended with the charge at maximum.
		if (!this._value.IsCharging && this._value.IsMaxCharged)
		{
			this.maxEff.SetActive(true);
		}
	}

	private void Update()
	{
		if (!this.interpolating_)
		{
			return;
		}
		// Each frame covers the fraction unscaledDeltaTime * 5 of the remaining gap, so at 0.02 s
		// per frame a tenth of it; once the values are approximately equal it snaps to the target
		// and stops.
		this.currCharged_ = Mathf.Lerp(this.currCharged_, this.targetCharged_, Time.unscaledDeltaTime * 5f);
		if (Mathf.Approximately(this.currCharged_, this.targetCharged_))
		{
			this.currCharged_ = this.targetCharged_;
			this.interpolating_ = false;
		}
		this.testLabel.text = string.Empty + (int)this.currCharged_;
	}
}
