// Stand-in for UnityEngine.Application and SystemLanguage (Unity engine): Quit and level loads are
// recorded for the host (Host.QuitCalled, Host.LoadedLevels); a LoadLevel destroys the scene's
// objects (except DontDestroyOnLoad ones) at the end of the frame, as Unity does, then calls
// Host.LevelLoaded so that the host can build the level.
namespace UnityEngine
{
    public static class Application
    {
        public static void Quit() { Host.quitCalled = true; }
        public static void LoadLevel(string name)
        {
            Host.loadedLevels.Add(name);
            Scene.pendingLevel = name;
        }
        public static void LoadLevelAdditive(string name)
        {
            Host.loadedLevels.Add(name);
            Host.OnLevelLoaded(name);
        }
        public static SystemLanguage systemLanguage { get { return Host.SystemLanguage; } }
    }

    public enum SystemLanguage
    {
        Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Italian, Japanese, Korean,
        Portuguese, Russian, Spanish, Turkish, Unknown,
    }
}
