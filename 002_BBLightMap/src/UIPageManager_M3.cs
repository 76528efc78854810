using UnityEngine;

/// <summary>
/// Shows one page of the UI at a time and records which in UIStaticValue.UIPage; popups open over
/// the page. currentPage is the page the scene starts on.
/// </summary>
public partial class UIPageManager_M3 : MonoSingleton_Scene<UIPageManager_M3>
{
	public GameObject currentPage;
	public GameObject MainPage;
	public GameObject ShopPage;
	public GameObject OptionPopup;

	public void ChangeMainPage()
	{
		ChangePage(MainPage, eUIPage.Main);
	}

	public void ChangeShopPage()
	{
		ChangePage(ShopPage, eUIPage.Shop);
	}

	public void OnOptionPopup()
	{
		OptionPopup.SetActive(true);
	}

	void ChangePage(GameObject page, eUIPage id)
	{
		if (currentPage != null)
		{
			currentPage.SetActive(false);
		}
		page.SetActive(true);
		currentPage = page;
		UIStaticValue.UIPage = id;
	}
}
