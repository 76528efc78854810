// Stand-in for UnityEngine.Animator, AnimationCurve/Keyframe and CharacterController (Unity engine):
// the animator keeps its parameters (no clips play here, so there is no root motion: deltaPosition
// is zero, and never a transition); the curve interpolates linearly between its keys (scene data);
// the controller moves its transform (nothing collides).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Vector3 deltaPosition { get { return Vector3.zero; } }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool IsInTransition(int layerIndex) { return false; }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    [System.Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
        /// <summary>The value at time: linear between keys, held flat before the first and after the last.</summary>
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    var a = keys[i - 1]; var b = keys[i];
                    var span = b.time - a.time;
                    return span <= 0f ? b.value : a.value + (b.value - a.value) * (time - a.time) / span;
                }
            return keys[keys.Length - 1].value;
        }
    }

    public class CharacterController : Component
    {
        public float radius { get; set; } = 0.5f;
        public void Move(Vector3 motion) { transform.position += motion; }
    }
}
