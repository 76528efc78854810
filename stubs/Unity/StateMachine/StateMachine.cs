// Stand-in for the StateMachine add-on (namespace StateMachine): a component that runs a state
// machine made of named states. Parameters are set by name; a state's transitions fire on an event
// (SendEvent). The graph (executingStateMachine) is scene data that the host fills.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace StateMachine
{
    public class StateMachineBehaviour : MonoBehaviour
    {
        public StateMachineGraph executingStateMachine = new StateMachineGraph();
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public State currentState { get; private set; }

        void Start() { if (currentState == null) SetDefaultState(); }

        public void SetParameter(string name, object value) { parameters[name] = value; }

        /// <summary>Enters the named state (a name the machine does not have is reported and ignored).</summary>
        public void SetState(string stateName)
        {
            var s = executingStateMachine.states.Find(x => x.name == stateName);
            if (s == null) { Debug.LogWarning(name + ": no state '" + stateName + "'"); return; }
            currentState = s;
        }

        public void SetDefaultState()
        {
            var s = executingStateMachine.states.Find(x => x.isDefaultState) ?? executingStateMachine.states.FirstOrDefault();
            if (s != null) currentState = s;
        }

        /// <summary>The event's value is kept as the parameter of the event's name; a transition of the current state on that event fires.</summary>
        public void SendEvent(string eventName, object value)
        {
            parameters[eventName] = value;
            if (currentState == null) return;
            var t = currentState.transitions.FirstOrDefault(x => x.eventName == eventName);
            if (t != null) SetState(t.toState);
        }
    }

    public class StateMachineGraph
    {
        public List<State> states = new List<State>();
    }

    public class State
    {
        public string name;
        public bool isDefaultState;
        public List<Transition> transitions = new List<Transition>();
    }

    /// <summary>Goes to toState on the event eventName.</summary>
    public class Transition
    {
        public string toState;
        public string eventName;
    }
}
