// Stand-in for UnityEngine.MonoBehaviour, Coroutine, YieldInstruction and WaitForSeconds (Unity
// engine): script components. Their messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable,
// OnDestroy, OnAnimatorMove) are found by reflection, any access, and called by the frame loop
// (Scene, driven by Host.Step).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        /// <summary>
        /// Runs the routine up to its first yield now, then on later frames: after `yield return
        /// null` (or a number, or a WWW) the next frame, after a WaitForSeconds when that much game time
        /// has passed, after a yielded Coroutine when it has ended; a yielded IEnumerator runs nested.
        /// Stops when the object is deactivated or destroyed (not when the script is disabled).
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException("routine");
            if (go == null || !go.activeInHierarchy || destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Scene.StartCoroutine(this, routine);
        }
        public void StopAllCoroutines() { Scene.StopAllCoroutines(this); }

        /// <summary>Calls the method of that name (any access, no arguments) after `time` seconds of game time.</summary>
        public void Invoke(string methodName, float time) { Scene.AddInvoke(this, methodName, time, -1f); }
        /// <summary>As Invoke, then every repeatRate seconds.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Scene.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Scene.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { Scene.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
    }

    public class YieldInstruction { }

    /// <summary>A running coroutine: a stack of iterators (a yielded IEnumerator runs nested).</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly List<IEnumerator> stack = new List<IEnumerator>();
        internal bool done;
        internal int yieldFrame;
        internal object wait;          // what the coroutine waits for (null = next frame)
        internal double resumeAt;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
