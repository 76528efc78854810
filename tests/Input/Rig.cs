using System;
using System.Reflection;
using UnityEngine;

namespace Tests.InputHud
{
    /// <summary>Builds scene objects the way a scene fills them: fields set before Awake.</summary>
    static class Rig
    {
        public const float Dt = 1f / 30f;

        public static GameObject Go(string path)
        {
            GameObject go = null;
            foreach (var name in path.Split('/'))
            {
                Transform t = go == null ? null : go.transform.Find(name);
                if (go == null) t = Array.Find(Host.Objects, o => o.name == name && o.transform.parent == null)?.transform;
                if (t == null)
                {
                    var made = new GameObject(name);
                    if (go != null) made.transform.parent = go.transform;
                    t = made.transform;
                }
                go = t.gameObject;
            }
            return go;
        }

        /// <summary>Adds T at path with fields given as name, value pairs.</summary>
        public static T Add<T>(string path, params object[] fields) where T : Component
        {
            return Add<T>(Go(path), fields);
        }

        /// <summary>Adds T to go with fields given as name, value pairs, set before its Awake.</summary>
        public static T Add<T>(GameObject go, params object[] fields) where T : Component
        {
            bool was = go.activeSelf;
            go.SetActive(false);
            var c = go.AddComponent<T>();
            for (int i = 0; i < fields.Length; i += 2) Set(c, (string)fields[i], fields[i + 1]);
            go.SetActive(was);
            return c;
        }

        public static void Set(object o, string name, object v)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(o, v); return; }
            }
            o.GetType().GetProperty(name).SetValue(o, v, null);
        }

        public static object Get(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Calls a method by name, as a message or an NGUI event would.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Frames(int n) { for (; n > 0; n--) Host.Step(Dt); }

        /// <summary>The screen input of a battle: both sides, the flicker and the InputManager.</summary>
        public static InputManager Battle(out PlayerSideInput left, out PlayerSideInput right)
        {
            Add<BBTouch.TouchFlicker>("Battle/Flicker");
            left = Add<PlayerSideInput>("Battle/Left", "sideFilter_", BBTouch.SideType.Left);
            right = Add<PlayerSideInput>("Battle/Right", "sideFilter_", BBTouch.SideType.Right);
            return Add<InputManager>("Battle/Input", "leftSide", left, "rightSide", right);
        }

        /// <summary>A flick on the next two frames: a touch that begins at from and ends at to.</summary>
        public static void Flick(Vector2 from, Vector2 to)
        {
            Host.SetTouches(new Touch { position = from, phase = TouchPhase.Began });
            Host.Step(Dt);
            Host.SetTouches(new Touch { position = to, phase = TouchPhase.Ended });
            Host.Step(Dt);
        }
    }

    /// <summary>The screen input of a battle (Rig.Battle) on a fresh host, for the input wrapper tests.</summary>
    public abstract class BattleInputTests : IDisposable
    {
        protected readonly PlayerSideInput left, right;
        protected readonly InputManager input;

        protected BattleInputTests()
        {
            Host.Reset();
            input = Rig.Battle(out left, out right);
        }

        public void Dispose() { Host.Reset(); }
    }
}
