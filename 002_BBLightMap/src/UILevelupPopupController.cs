/*
 * On continue, opens the queued next popup once and clears the flag; if none is queued, it starts
 * the tutorial.
 */
using UnityEngine;

public class UILevelupPopupController : MonoBehaviour {
	
	[SerializeField]
	public EventManager _eventManager;
	public bool IsNextPopup = false;
	public GameObject NextPopup;

	public void OnNextPopup() {
		if (IsNextPopup) {
			NextPopup.SetActive(true);
			IsNextPopup = false;
		} else {
			_eventManager.OnTutorial();	
		}
		
	}
}
