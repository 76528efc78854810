using UnityEngine;

/// <summary>The battle's characters as the HUD finds them: the player's root object.</summary>
public class ATargetManager : MonoSingleton_Scene<ATargetManager>
{
	public GameObject PlayerRoot;
}
