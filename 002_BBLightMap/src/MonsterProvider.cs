/*
 * Monster message provider: forwards animation sound events to the sound effect object by method
 * name, and sets Target or AutoSkill on every machine in the inherited stateMachines.
 */
using UnityEngine;
using StateMachine;

public class MonsterProvider : ACharacterMsgProvider {
    [SerializeField]
    private GameObject soundEffect;

    private void SetTargetObject(GameObject target){
        foreach (StateMachineBehaviour machine in stateMachines){
            machine.SetParameter("Target", target);
        }
    }

    /*--------- Anim Demand ---------*/
    private void OnFXSound(Object clipObj){
        // Sounds are skipped while animator layer 0 is in a transition, so events fired during a
        // blend play nothing.
        if (!animator_.IsInTransition(0)) {
            soundEffect.SendMessage("PlayFXSound", clipObj, SendMessageOptions.DontRequireReceiver);
        }
    }
    private void OnFX2Sound(Object clipObj){
        if (!animator_.IsInTransition(0)) {
            soundEffect.SendMessage("PlayFX2Sound", clipObj, SendMessageOptions.DontRequireReceiver);
        }
    }
    private void OnVoiceSound(Object clipObj){
        if (!animator_.IsInTransition(0)) {
            soundEffect.SendMessage("PlayVoiceSound", clipObj, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void AutoSkill(){
        foreach (StateMachineBehaviour machine in stateMachines){
            machine.SetParameter("AutoSkill", true);
        }
    }
    private void NonAutoSkill(){
        foreach (StateMachineBehaviour machine in stateMachines){
            machine.SetParameter("AutoSkill", false);
        }
    }
}
