using UnityEngine;
using StateMachine;

/// <summary>
/// Takes a character's animation events and messages and passes them on to its state machines
/// and its animator, both on the same object.
/// </summary>
public abstract class ACharacterMsgProvider : MonoBehaviour
{
    protected StateMachineBehaviour[] stateMachines;
    protected Animator animator_;

    void Awake()
    {
        stateMachines = GetComponents<StateMachineBehaviour>();
        animator_ = GetComponent<Animator>();
    }
}
