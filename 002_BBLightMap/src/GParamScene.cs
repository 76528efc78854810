using UnityEngine;

/// <summary>
/// The scene that the battle is played in, set by the match publishers from the game-mode table.
/// </summary>
public class GParamScene : MonoBehaviour, IGParamScene, IGParam
{
	public string SceneName_;

	public string SceneName
	{
		get
		{
			return this.SceneName_;
		}
	}
}
