// Stand-in for UnityEngine.Time (Unity engine): frame timing, advanced by Host.Step.
namespace UnityEngine
{
    public static class Time
    {
        static float timeScale_ = 1f;
        internal static double timeD, unscaledD;   // kept in double so that many small steps add up exactly enough
        internal static int frameCount;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float unscaledTime { get { return (float)unscaledD; } }
        public static float timeScale { get { return timeScale_; } set { timeScale_ = value < 0f ? 0f : value; } }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale_;
            timeD += (double)dt * timeScale_;
            unscaledD += dt;
        }

        internal static void Reset()
        {
            timeScale_ = 1f; deltaTime = unscaledDeltaTime = 0f; timeD = unscaledD = 0; frameCount = 0;
        }
    }
}
