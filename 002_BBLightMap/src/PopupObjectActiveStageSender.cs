/*
 * Reports this object to the scene's popup manager each time it is enabled, and again each time it
 * is disabled.
 */
using UnityEngine;

public class PopupObjectActiveStageSender : MonoBehaviour {
	
	void OnEnable()
	{
		MonoSingleton_Scene<UIPopupManager>.instance.OnPopupObj(gameObject);
	}
	
	void OnDisable()
	{
		MonoSingleton_Scene<UIPopupManager>.instance.OffPopup(gameObject);
	}
}
