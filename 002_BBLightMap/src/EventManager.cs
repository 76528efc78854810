using UnityEngine;

/// <summary>
/// Takes over when the level-up popups are done: closes them, clears the level-up for the next
/// one, and shows the tutorial while one is running.
/// </summary>
public class EventManager : MonoBehaviour
{
	public GameObject levelupPopupRoot;
	public EventPublisher eventPublisher;
	public GameObject tutorialObj;

	public void OnTutorial()
	{
		levelupPopupRoot.SetActive(false);
		eventPublisher.SetInitLevelup();
		if (UIStaticValue.IsTutorial)
		{
			tutorialObj.SetActive(true);
		}
	}
}
