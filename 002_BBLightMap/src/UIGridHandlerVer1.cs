/*
 * Tracks one joystick stroke over grid cells and, on release, launches the first command whose
 * sequence matched. Each frame it records at most one newly touched cell and pushes it to every
 * command along with the running touch order.
 */
using UnityEngine;

using UIJoystickCommand;

public class UIGridHandlerVer1 : AUIGridHandler {
	[SerializeField]Transform		commRoot;
	[SerializeField]Transform		unitRoot;

	UIJoystickGridCommMapper	mapper;
	UIJoystickGridCommand[]		comms_;
	UIJoystickGridUnit[]		units_;
	int		seq_;

	void Awake()
	{
		enabled = false;

		comms_ = commRoot.GetComponents<UIJoystickGridCommand>();
		units_ = unitRoot.GetComponentsInChildren<UIJoystickGridUnit>();
	}

	public override void OnEnterCommand ()
	{
		seq_ = 0;
		enabled = true;

		for(int i = 0; i < comms_.Length; i++)	{ comms_[i].OnClear();	comms_[i].SlotIndex = (short)i;}
	}
	public override void OnLeaveCommand()
	{
		enabled = false;

		for(int i = 0; i < comms_.Length; i++)
		{
			// succ
			if(comms_[i].OnLaunch())
			{
				// The first matching command wins: all cells show success, and later commands are
				// not tried.
				for(int j = 0; j < units_.Length; j++){ units_[j].OnClear(true); }
				return;
			}
		}

		for(int j = 0; j < units_.Length; j++){ units_[j].OnClear(false); }
	}

	public override void OnUpdate(BBJoystick joystick)
	{
		if(enabled == false)	return;
		for(int i = 0; i < units_.Length; i++)
		{
			var checked_ = units_[i].OnCheck(joystick, seq_);

			if(checked_)
			{
				for(int j = 0; j < comms_.Length; j++)
				{
					comms_[j].OnPush(units_[i]);
				}
				++seq_;
				break;
			}
		}
	}
}
