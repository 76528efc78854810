using UnityEngine;

/// <summary>
/// The shop page's tabs: the tab last opened is shown, the one before it hidden.
/// </summary>
public partial class UIShopPageController : MonoBehaviour
{
	public GameObject GoldTab;
	public GameObject RubyTab;
	public GameObject currentTab;

	public void OnGoldBtnClick()
	{
		OpenTab(GoldTab);
	}

	public void OnRubyBtnClick()
	{
		OpenTab(RubyTab);
	}

	void OpenTab(GameObject tab)
	{
		if (currentTab != null)
		{
			currentTab.SetActive(false);
		}
		tab.SetActive(true);
		currentTab = tab;
	}
}
