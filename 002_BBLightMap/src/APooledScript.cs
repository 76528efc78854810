using UnityEngine;

/// <summary>
/// Base of the scripts on pooled objects: Unity's Awake, OnEnable and OnDisable reach them as
/// _OnAwake, _OnEnable and _OnDisable, so a pooled object reacts each time it is taken or put back.
/// </summary>
public abstract class APooledScript : MonoBehaviour
{
	protected abstract void _OnAwake();
	public abstract void _OnEnable();
	public abstract void _OnDisable();

	void Awake() { _OnAwake(); }
	void OnEnable() { _OnEnable(); }
	void OnDisable() { _OnDisable(); }
}
