/*
 * Button handlers that either hide this popup or quit the application.
 */
using UnityEngine;

public class PopupExitBtn : MonoBehaviour {

	public void ClickExitBtn()
	{
		gameObject.SetActive(false);
	}
	
	public void ClickApplicationQuitBtn()
	{
		Application.Quit();	
	}
}
