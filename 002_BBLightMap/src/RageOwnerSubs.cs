/*
 * Mirrors the owner's rage ratio, where 1 means full: the optional heartbeat angle follows the
 * ratio, reaching full rage plays maxTweens forward and, one frame later, swaps the normal attack
 * and spin charger objects for the berserk button and activates the ultimate grid command, and
 * falling below full reverses all of this. With controlMsgImoticon set it also posts rage
 * emoticons as the ratio crosses phase bands. last_ratio filters out unchanged refreshes, and
 * last_max makes the full-rage actions run once per rise.
 */
using System;
using System.Collections;
using UnityEngine;

public class RageOwnerSubs : AVirtualSubscriber
{
	[SerializeField]
	private bool controlMsgImoticon;

	[SerializeField]
	private GameObject normalModeAttackBtn;

	[SerializeField]
	private GameObject spinChargerRoot;

	[SerializeField]
	private GameObject berserkModeAttackBtn;

	[SerializeField]
	private BBUI_HearBeat heartBeat;

	[SerializeField]
	private GameObject maxEff;

	[SerializeField]
	private ControlTweens maxTweens;

	[SerializeField]
	private UIJoystickCommand.UIJoystickGridCommand ultGridCommand;

	private IRageValue _value;

	private bool last_max;

	private float last_ratio;

	private int curr_phase;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as IRageValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		// Exact float comparison; because last_ratio starts at 0, a first refresh with ratio 0
		// does nothing.
		if (this._value.CurrRatio == this.last_ratio)
		{
			return;
		}
		this.last_ratio = this._value.CurrRatio;
		if (this.controlMsgImoticon)
		{
			this.SetPhase(this._value.CurrRatio);
		}
		if (this.heartBeat != null)
		{
			this.heartBeat.SetAngle(CONSTS.SpinChargeMaxAngle * this._value.CurrRatio);
		}
		if (this._value.CurrRatio == 1f)
		{
			if (!this.last_max)
			{
				this.last_max = true;
				if (this.maxEff != null)
				{
					this.maxEff.SetActive(false);
					this.maxEff.SetActive(true);
				}
				if (this.maxTweens != null)
				{
					// The max tween starts at once, while the button swap waits for the coroutine.
					this.maxTweens.DoTween(true, 0f);
				}
				// A HasUltimate of -1 skips the swap; otherwise any pending swap is stopped first
				// so only one is queued.
				if (this._value.HasUltimate != -1)
				{
					this.StopAllCoroutines();
					base.StartCoroutine(this._OnMax());
				}
			}
		}
		else
		{
			// Runs only on the step down from full rage: normal controls return, the ultimate grid
			// command is deactivated and the max tween plays backward.
			if (this.last_max)
			{
				if (this.normalModeAttackBtn != null)
				{
					this.normalModeAttackBtn.SetActive(true);
				}
				if (this.spinChargerRoot != null)
				{
					this.spinChargerRoot.SetActive(true);
				}
				if (this.berserkModeAttackBtn != null)
				{
					this.berserkModeAttackBtn.SetActive(false);
				}
				if (this.ultGridCommand != null)
				{
					this.ultGridCommand.OnSetActivate(false);
				}
				if (this.maxTweens != null)
				{
					this.maxTweens.DoTween(false, 0f);
				}
			}
			this.last_max = false;
		}
	}

	/// <summary>
	/// Waits one frame, then hides the normal attack and spin charger objects, shows the berserk
	/// button and activates the ultimate grid command.
	/// </summary>
	private IEnumerator _OnMax()
	{
		yield return 0;
		if (this.normalModeAttackBtn != null)
		{
			this.normalModeAttackBtn.SetActive(false);
		}
		if (this.spinChargerRoot != null)
		{
			this.spinChargerRoot.SetActive(false);
		}
		if (this.berserkModeAttackBtn != null)
		{
			this.berserkModeAttackBtn.SetActive(true);
		}
		if (this.ultGridCommand != null)
		{
			this.ultGridCommand.OnSetActivate(true);
		}
		yield break;
	}

	private void SetPhase(float rageRatio)
	{
		// Bands: exactly 1 is phase 4, from 0.9 phase 3, from 0.5 phase 2, any positive ratio
		// below that phase 1, and 0 or less phase 0, which posts nothing. For example 0.3 gives
		// phase 1 here.
		int phase = 0;
		if (rageRatio == 1f)
		{
			phase = 4;
		}
		else if (rageRatio >= 0.9f)
		{
			phase = 3;
		}
		else if (rageRatio >= 0.5f)
		{
			phase = 2;
		}
		else if (rageRatio > 0f)
		{
			phase = 1;
		}
		else
		{
			phase = 0;
		}
		// Each emoticon is posted once per phase change; a missing manager instance skips the
		// post.
		if (phase != this.curr_phase)
		{
			this.curr_phase = phase;
			if (this.curr_phase == 1)
			{
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.OwnerRage_Phase1);
				}
			}
			else if (this.curr_phase == 2)
			{
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.OwnerRage_Phase2);
				}
			}
			else if (this.curr_phase == 3)
			{
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.OwnerRage_Phase3);
				}
			}
			else if (this.curr_phase == 4 && MonoSingleton_Scene<MsgImoticonManager>.instance != null)
			{
				MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.OwnerRage_Berserk);
			}
		}
	}
}
