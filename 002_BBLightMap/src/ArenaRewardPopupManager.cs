/*
 * Fills an arena reward popup from the data table and shows it. SetPopupInfo takes a reward code
 * and looks up a card count for each of seven boxes keyed "Box1" to "Box7", plus a gold amount. It
 * writes each string into its label and then activates the popup. PopupDeactive hides it again.
 */
using UnityEngine;

public class ArenaRewardPopupManager : MonoBehaviour {

	[SerializeField]
	private UILabel Box1CardLab;
	[SerializeField]
	private UILabel Box2CardLab;
	[SerializeField]
	private UILabel Box3CardLab;
	[SerializeField]
	private UILabel Box4CardLab;
	[SerializeField]
	private UILabel Box5CardLab;
	[SerializeField]
	private UILabel Box6CardLab;
	[SerializeField]
	private UILabel Box7CardLab;

	[SerializeField]
	private UILabel GoldLab;

	public void PopupDeactive()
	{
		gameObject.SetActive(false);
	}

	public void SetPopupInfo(string code)
	{
		Box1CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box1");
		Box2CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box2");
		Box3CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box3");
		Box4CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box4");
		Box5CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box5");
		Box6CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box6");
		Box7CardLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardBoxCardCount(code, "Box7");

		GoldLab.text = BBDataTable.DataTablePublisher.Instance.GetArenaRewardGold(code);

		// The popup becomes visible only after all eight labels hold the values for this code.
		gameObject.SetActive(true);
	}
}
