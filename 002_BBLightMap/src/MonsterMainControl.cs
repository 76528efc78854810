/*
 * Loads a monster's base record from DataTablePublisher, by code or by numeric id, then sets the
 * root CharacterController's radius and a BaseRange parameter on every state machine on this
 * object.
 */
using UnityEngine;
using BBDataTable;
using StateMachine;

/// <summary>
/// モンスターの基本情報をテーブルから読み込み、
/// CharacterControllerとStateMachineにセットする
/// </summary>
public class MonsterMainControl : MonoBehaviour {
    StateMachineBehaviour[] allStateMachine;
	 
    //================================
    public void Initialize(string code){
        allStateMachine = gameObject.GetComponents<StateMachineBehaviour>();

        string monsterName = DataTablePublisher.Instance.GetMonsterName(code);
        SetBaseInfo(DataTablePublisher.Instance.GetMonsterBaseInfo(monsterName));
    }

    public void Initialize(uint id){
        allStateMachine = gameObject.GetComponents<StateMachineBehaviour>();

        string monsterName = DataTablePublisher.Instance.GetCharacterName(id);
        SetBaseInfo(DataTablePublisher.Instance.GetMonsterBaseInfo(monsterName));
    }
	
    //基本的な数値をセット
    private void SetBaseInfo(MonsterBaseInfo info){
        CharacterController controller = gameObject.transform.root.gameObject.GetComponent<CharacterController>();

        // The radius is capped at 0.8: a table value of 1.2 becomes 0.8, while 0.5 is used as is.
        if (info.Radius < 0.8f) {
            controller.radius = info.Radius;
        } else {
            controller.radius = 0.8f;
        }
        foreach (StateMachineBehaviour machine in allStateMachine){
            machine.SetParameter("BaseRange",info.Range);
        }
    }
}
