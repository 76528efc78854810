// Host-only entry of the UnityEngine stand-in (Unity has no such type): the host plays the engine's
// part: it runs frames, sets the input and the Resources folder, and resets all state between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<Exception> exceptions = new List<Exception>();
        internal static readonly List<string> log = new List<string>();
        internal static bool quitCalled;
        internal static event Action OnReset;   // stand-ins with static state clear it here
        static string resourcesPath;

        /// <summary>
        /// One frame of dt seconds: Time advances; Start (before a behaviour's first Update), Update,
        /// due Invoke timers, coroutines, OnAnimatorMove (scripts beside an Animator), LateUpdate; then
        /// Destroy-ed objects get OnDisable/OnDestroy and a pending LoadLevel is done. Key edges and
        /// touches set before the step are seen during it and cleared after it. (Objects destroyed
        /// between steps are done first.)
        /// </summary>
        public static void Step(float dt)
        {
            Scene.ProcessDestroys();
            Time.Advance(dt);
            Scene.Frame();
            Input.EndFrame();
        }

        /// <summary>Runs frames of dt seconds until at least the given seconds have passed.</summary>
        public static void Run(float seconds, float dt)
        {
            for (float t = 0f; t < seconds - 1e-6f; t += dt) Step(dt);
        }

        /// <summary>Forgets every object, timer, coroutine, input, PlayerPrefs (their file is left as it is), log and record; time restarts at 0.</summary>
        public static void Reset()
        {
            Scene.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Open(null);
            Resources.Reset();
            Random.Reset(0);
            exceptions.Clear(); log.Clear();
            quitCalled = false;
            resourcesPath = null;
            SystemLanguage = SystemLanguage.English;
            OnReset?.Invoke();
        }

        /// <summary>The file PlayerPrefs are read from and saved to (null: in memory only); setting it reads it.</summary>
        public static string PlayerPrefsFile
        {
            get { return PlayerPrefs.file; }
            set { PlayerPrefs.Open(value); }
        }

        /// <summary>The folder Resources.Load reads; default: "Resources" beside the entry assembly.</summary>
        public static string ResourcesPath
        {
            get
            {
                if (resourcesPath != null) return resourcesPath;
                var entry = Assembly.GetEntryAssembly();
                var dir = entry != null ? Path.GetDirectoryName(entry.Location) : AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(dir, "Resources");
            }
            set { resourcesPath = value; }
        }

        // ---- input ----
        /// <summary>Presses or releases a key: Input.GetKeyDown/GetKeyUp report the change during the next step.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && Input.held.Add(key)) Input.down.Add(key);
            if (!pressed && Input.held.Remove(key)) Input.up.Add(key);
        }
        /// <summary>The touches Input reports during the next step.</summary>
        public static void SetTouches(params Touch[] touches) { Input.touchList = (Touch[])(touches ?? new Touch[0]).Clone(); }

        // ---- device ----
        public static SystemLanguage SystemLanguage { get; set; } = SystemLanguage.English;

        // ---- records ----
        public static bool QuitCalled { get { return quitCalled; } }
        /// <summary>Exceptions thrown by scripts that the engine called (logged, as Unity does).</summary>
        public static IList<Exception> Exceptions { get { return exceptions.AsReadOnly(); } }
        /// <summary>Every Debug line, e.g. "Error: ...".</summary>
        public static IList<string> Log { get { return log.AsReadOnly(); } }

        /// <summary>The live scene objects, in creation order.</summary>
        public static GameObject[] Objects { get { return Scene.objects.ToArray(); } }
    }
}
