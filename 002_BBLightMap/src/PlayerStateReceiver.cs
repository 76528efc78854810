using UnityEngine;

/// <summary>The player's attack requests from the attack button, for the character to take up.</summary>
public class PlayerStateReceiver : MonoBehaviour
{
	public bool AttackRequested;
	public bool Combo10Requested;

	public void OnAttack()
	{
		AttackRequested = true;
	}

	public void OnCombo10()
	{
		Combo10Requested = true;
	}
}
