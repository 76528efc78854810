// Stand-in for the StateMachine add-on (namespace StateMachine): a component that runs a state
// machine made of named states. Parameters are set by name; a state's transitions fire on an event
// (SendEvent) or when a parameter holds a value (checked each Update); entering a state sends its
// messages to the object. The graph (executingStateMachine) is scene data that the host fills.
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

        void Update()
        {
            if (currentState == null) return;
            var t = currentState.transitions.FirstOrDefault(x => x.eventName == null && x.parameter != null && Holds(x));
            if (t != null) SetState(t.toState);
        }

        bool Holds(Transition t)
        {
            object v;
            if (!parameters.TryGetValue(t.parameter, out v) || v == null || t.value == null) return v == null && t.value == null && parameters.ContainsKey(t.parameter);
            if (v.Equals(t.value)) return true;
            try { return System.Convert.ToDouble(v) == System.Convert.ToDouble(t.value); }
            catch (System.Exception) { return false; }
        }

        public void SetParameter(string name, object value) { parameters[name] = value; }

        /// <summary>Enters the named state (a name the machine does not have is reported and ignored).</summary>
        public void SetState(string stateName)
        {
            var s = executingStateMachine.states.Find(x => x.name == stateName);
            if (s == null) { Debug.LogWarning(name + ": no state '" + stateName + "'"); return; }
            Enter(s);
        }

        public void SetDefaultState()
        {
            var s = executingStateMachine.states.Find(x => x.isDefaultState) ?? executingStateMachine.states.FirstOrDefault();
            if (s != null) Enter(s);
        }

        /// <summary>The event's value is kept as the parameter of the event's name; a transition of the current state on that event fires.</summary>
        public void SendEvent(string eventName, object value)
        {
            parameters[eventName] = value;
            if (currentState == null) return;
            var t = currentState.transitions.FirstOrDefault(x => x.eventName == eventName);
            if (t != null) SetState(t.toState);
        }

        void Enter(State s)
        {
            currentState = s;
            foreach (var m in s.messages)
                gameObject.SendMessage(m.methodName, m.parameter, SendMessageOptions.DontRequireReceiver);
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
        public List<StateMessage> messages = new List<StateMessage>();
    }

    /// <summary>Goes to toState on the event eventName, or (no event) when parameter equals value.</summary>
    public class Transition
    {
        public string toState;
        public string eventName;
        public string parameter;
        public object value;
    }

    /// <summary>A message sent to the object on entering a state.</summary>
    public class StateMessage
    {
        public string methodName;
        public object parameter;
    }
}
