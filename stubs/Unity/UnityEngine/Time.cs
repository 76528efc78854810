// Stand-in for UnityEngine.Time (Unity engine): frame timing, advanced by Host.Step. Nothing here
// changes the time scale (it stays 1), so scaled and unscaled time are the same.
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD;   // kept in double so that many small steps add up exactly enough
        internal static int frameCount;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return (float)timeD; } }
        public static float timeScale { get { return 1f; } }

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            timeD += dt;
        }

        internal static void Reset()
        {
            deltaTime = 0f; timeD = 0; frameCount = 0;
        }
    }
}
