/*
 * Contract for joystick grid handlers: stroke enter and leave, per-frame joystick updates, and
 * optional guide hooks that do nothing by default.
 */
using UnityEngine;

public abstract class AUIGridHandler : MonoBehaviour {
	public abstract void OnEnterCommand();
	public abstract void OnLeaveCommand();

	public abstract void OnUpdate(BBJoystick joystick);

	#region Guide Module
	public virtual void OnStartGuideCommand(int comm_index) {}
	public virtual void OnStopGuideCommand() {}
	#endregion
}
