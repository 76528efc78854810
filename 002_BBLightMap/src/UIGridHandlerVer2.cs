/*
 * Tracks a joystick stroke over grid cells like the first version, but a matched command goes to
 * the input manager with the OnConsumed callback. Cells show success only when that callback runs.
 * After 0.9 unscaled seconds the timeout coroutine withdraws the callback and clears the cells as
 * failed. The handler also drives the guide animation for one command at a time, remembered in
 * last_guide.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

using UIJoystickCommand;

public class UIGridHandlerVer2 : AUIGridHandler {
	[SerializeField]Transform		commRoot;
	[SerializeField]Transform		unitRoot;

	UIJoystickGridCommMapper			mapper	;
	List<UIJoystickGridCommand>			comms_	;
	UIJoystickGridUnit[]				units_	;

	int		seq_;
	bool	checking_;

	int	last_guide = -1;

	void Start()
	{
		// This runs in Start rather than Awake so that it follows each command's Awake, which
		// resets specified_.
		enabled = false;

		comms_ = new List<UIJoystickGridCommand>();

		comms_.AddRange(commRoot.GetComponentsInChildren<UIJoystickGridCommand>());
		units_ = unitRoot.GetComponentsInChildren<UIJoystickGridUnit>();

		foreach(var it in comms_)
		{
			it.OnSpecified();
		}
	}

	public override void OnEnterCommand ()
	{
		// comms_ stays null until Start runs, so calls made before then are ignored.
		if(comms_ == null)	return;

		CancelInvoke();
		// Stops the previous stroke's timeout, so it cannot clear this stroke's units.
		StopAllCoroutines();
		seq_ = 0;
		checking_ = true;
		// Withdraws any callback still registered from the previous stroke.
		MonoSingleton_Scene<InputManager>.instance.OnLeaveJoystickCommand(OnConsumed);

		for(int i = 0; i < comms_.Count; i++)	{ comms_[i].OnClear();	comms_[i].SlotIndex = (short)i;}

		for(int i = 0; i < units_.Length; i++)
		{
			units_[i].OnReset();
		}
	}
	public override void OnLeaveCommand()
	{
		if(comms_ == null)	return;

		checking_ = false;
		for(int i = 0; i < comms_.Count; i++)
		{
			// succ
			if(comms_[i].OnLeaveCommand())
			{
				MonoSingleton_Scene<InputManager>.instance.OnEnterJoystickCommand((short)i, OnConsumed);

				StopAllCoroutines();
				StartCoroutine(OnConsumedTimeOut());
				return;
			}
		}

		// With no match, the cells clear at once as a failure and the input manager is not
		// involved.
		for(int i = 0; i < units_.Length; i++){ units_[i].OnClear(false); }
	}

	IEnumerator OnConsumedTimeOut()
	{
		float enter_t = Time.unscaledTime;
		while(0.9f > Time.unscaledTime - enter_t)
		{
			yield return 0;
		}

		MonoSingleton_Scene<InputManager>.instance.OnLeaveJoystickCommand(OnConsumed);

		for(int j = 0; j < units_.Length; j++){ units_[j].OnClear(false); }
	}

	void OnConsumed()
	{
		MonoSingleton_Scene<InputManager>.instance.OnLeaveJoystickCommand(OnConsumed);
		for(int j = 0; j < units_.Length; j++){ units_[j].OnClear(true); }
	}

	#region Guide Module
	public override void OnStartGuideCommand(int comm_index)
	{
		if(comms_ == null)	return;

		// Stops the previous guide before starting the next. An out-of-range index starts nothing
		// but is still remembered.
		if(last_guide != -1 && comms_.Count > last_guide)
		{
			comms_[last_guide].OnGuideClear();
		}

		if(comms_.Count > comm_index)
		{
			comms_[comm_index].OnGuideStart();
		}

		last_guide = comm_index;
	}
	public override void OnStopGuideCommand()
	{
		if(comms_ == null)	return;
		if(last_guide == -1)	return;

		if(comms_.Count > last_guide)
		{
			comms_[last_guide].OnGuideClear();
		}

		last_guide = -1;
	}
	#endregion

	public override void OnUpdate(BBJoystick joystick)
	{
		if(comms_ == null)	return;
		if(checking_ == false)	return;
		for(int i = 0; i < units_.Length; i++)
		{
			var checked_ = units_[i].OnCheck(joystick, seq_);

			if(checked_)
			{
				for(int j = 0; j < comms_.Count; j++)
				{
					comms_[j].OnPush(units_[i]);
				}
				++seq_;
				break;
			}
		}
	}
}
