// Stand-in for UnityEngine.Application and SystemLanguage (Unity engine): Quit is recorded for the
// host (Host.QuitCalled); a LoadLevel destroys the scene's objects (except DontDestroyOnLoad ones)
// at the end of the frame, as Unity does. No level is built here (the host builds only the first
// scene), so a LoadLevelAdditive adds nothing.
namespace UnityEngine
{
    public static class Application
    {
        public static void Quit() { Host.quitCalled = true; }
        public static void LoadLevel(string name) { Scene.pendingLevel = name; }
        public static void LoadLevelAdditive(string name) { }
        public static SystemLanguage systemLanguage { get { return Host.SystemLanguage; } }
    }

    public enum SystemLanguage
    {
        Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Italian, Japanese, Korean,
        Portuguese, Russian, Spanish, Turkish, Unknown,
    }
}
