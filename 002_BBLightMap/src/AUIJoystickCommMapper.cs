using UnityEngine;

/// <summary>
/// Turns a stick's movement into commands; runs OnUpdate every frame. The command guide shows a
/// command's stick path.
/// </summary>
public abstract class AUIJoystickCommMapper : MonoBehaviour
{
	public abstract void OnActivate();
	public abstract void OnDeactivate();
	public abstract void OnStartGuide(int comm_index);
	public abstract void OnStopGuide();
	protected abstract void OnUpdate();

	void Update()
	{
		OnUpdate();
	}
}
