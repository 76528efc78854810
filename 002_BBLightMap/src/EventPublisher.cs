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

    public void SetInitLevelup()
    {
    }
    public void SetTutorialGameStart()
    {
    }
}
