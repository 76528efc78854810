/// <summary>
/// The stage page of the scene.
/// </summary>
public class StagePageManager : MonoSingleton_Scene<StagePageManager>
{
	/// <summary>
	/// Called once the mission lists have loaded. The stage page is built from them, and the mission
	/// replies are kept in no value yet, so there is nothing to prepare.
	/// </summary>
	public void OnStage()
	{
	}
}
