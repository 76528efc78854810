using UnityEngine;

/// <summary>
/// The account and character screens' pages: mode select, the character page, and the object that
/// loads the UI once the account has a nickname.
/// </summary>
public partial class UIPageManager_M3
{
	public GameObject ModeSelectPage;
	public GameObject CharacterPage;
	public GameObject UILoadObject;

	/// <summary>
	/// The scene's page manager.
	/// </summary>
	public static UIPageManager_M3 Instance { get { return instance; } }

	public void ChangeModeSelectPage()
	{
		ChangePage(ModeSelectPage, eUIPage.ModeSelect);
	}

	public void ChangeCharacterPage()
	{
		ChangePage(CharacterPage, eUIPage.Character);
	}

	public void RunUILoadObject()
	{
		UILoadObject.SetActive(true);
	}
}
