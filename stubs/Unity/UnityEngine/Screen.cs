// Stand-in for UnityEngine.Screen (Unity engine): the width of the game's screen in pixels, which
// the host's touches are given in.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
    }
}
