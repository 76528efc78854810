using UnityEngine;
using cl_GameLib;


/// <summary>
/// Holds the event value and the game parameters for mission start, scene, player and monster.
/// </summary>
public class EventPublisher : MonoBehaviour
{
    public EventValue EventVal;
    public GParamMissionStart paramMissionStart;
    public GParamScene paramScene;
    public GParamPlayer paramPlayer;
    public GParamMonster paramMonster;

    /// <summary>
    /// The shown level-up is cleared, so the next one opens only its own popups.
    /// </summary>
    public void SetInitLevelup()
    {
        LevelupValue levelup = StoreManager.instance.GetSingle("Pages.Levelup.Levelup") as LevelupValue;
        levelup.IsAccountLevelup_ = false;
        levelup.IsCharacterLevelup_ = false;
    }
    public void SetTutorialGameStart()
    {
    }
}
