using UnityEngine;

/// <summary>
/// Runs the first-run tutorial: its event objects are children shown by name, and UIStaticValue.IsTutorial
/// holds while a step runs.
/// </summary>
public class UITutorialProgressHandler : MonoBehaviour
{
	public static UITutorialProgressHandler Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void SetActiveEventObject(string name, bool active)
	{
		transform.Find(name).gameObject.SetActive(active);
	}

	public void StartTutorialStep(int step)
	{
		UIStaticValue.IsTutorial = true;
	}

	public void EndTutorialStep()
	{
		UIStaticValue.IsTutorial = false;
	}
}
