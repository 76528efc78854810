/*
 * Mirrors an enemy's rage ratio, where 1 means full: the heartbeat angle follows the ratio,
 * reaching full rage swaps the normal attack and spin charger objects for the berserk button one
 * frame later, and falling below full swaps them back. With controlMsgImoticon set it also posts
 * warning emoticons as the ratio crosses phase bands. last_ratio filters out refreshes that bring
 * no change, and last_max makes the full-rage actions run once per rise.
 */
using System;
using System.Collections;
using UnityEngine;

public class RageEnemySubs : AVirtualSubscriber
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
		this.heartBeat.SetAngle(CONSTS.SpinChargeMaxAngle * this._value.CurrRatio);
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
				// A HasUltimate of -1 skips the button swap; any other value stops a pending swap
				// before starting a new one, so only one is queued.
				if (this._value.HasUltimate != -1)
				{
					this.StopAllCoroutines();
					base.StartCoroutine(this._OnMax());
				}
			}
		}
		else
		{
			// Normal controls are restored only on the step down from full rage, not on every
			// change below it.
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
			}
			this.last_max = false;
		}
	}

	/// <summary>
	/// Waits one frame, then hides the normal attack and spin charger objects and shows the berserk
	/// button.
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
		yield break;
	}

	private void SetPhase(float rageRatio)
	{
		// Bands: exactly 1 is phase 4, from 0.9 phase 3, from 0.5 phase 2, at most 0.2 phase 1,
		// and anything between 0.2 and 0.5 phase 0, which posts nothing. For example 0.95 gives 3
		// and 0.3 gives 0.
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
		else if (rageRatio <= 0.2f)
		{
			phase = 1;
		}
		else
		{
			phase = 0;
		}
		// An emoticon is posted only when the phase changes, so staying inside one band sends it
		// once; when the manager instance is absent the post is skipped.
		if (phase != this.curr_phase)
		{
			this.curr_phase = phase;
			if (this.curr_phase == 1)
			{
				Debug.Log(base.gameObject.name + " RateRatio : " + rageRatio);
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.EnemyRageWarn_phase1);
				}
			}
			else if (this.curr_phase == 2)
			{
				Debug.Log(base.gameObject.name + "RateRatio : " + rageRatio);
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.EnemyRageWarn_phase2);
				}
			}
			else if (this.curr_phase == 3)
			{
				Debug.Log(base.gameObject.name + "RateRatio : " + rageRatio);
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.EnemyRageWarn_phase3);
				}
			}
			else if (this.curr_phase == 4)
			{
				Debug.Log(base.gameObject.name + "RateRatio : " + rageRatio);
				if (MonoSingleton_Scene<MsgImoticonManager>.instance != null)
				{
					MonoSingleton_Scene<MsgImoticonManager>.instance.OnImoticon(MsgImoticonManager.Type.EnemyRageWarn_Berserk);
				}
			}
		}
	}
}
