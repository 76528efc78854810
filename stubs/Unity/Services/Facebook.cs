// Stand-in for the Facebook SDK (Facebook.Unity: FB, AccessToken, ILoginResult) and the game's
// FacebookManager adapter: signing in always succeeds at once and hands back a token made from the
// permissions asked for; app events are recorded.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result);

    /// <summary>The outcome of a sign-in.</summary>
    public interface ILoginResult { }

    sealed class LoginResult : ILoginResult { }

    public class AccessToken
    {
        internal AccessToken(string token) { TokenString = token; }
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string TokenString { get; private set; }
    }

    public static class FB
    {
        static FB() { UnityEngine.Host.OnReset += () => { IsLoggedIn = false; AccessToken.CurrentAccessToken = null; }; }

        public static bool IsLoggedIn { get; private set; }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = new AccessToken("fb:" + string.Join(",", permissions ?? new string[0]));
            IsLoggedIn = true;
            if (callback != null) callback(new LoginResult());
        }

        public static void LogOut()
        {
            IsLoggedIn = false;
            AccessToken.CurrentAccessToken = null;
        }
    }
}

/// <summary>The game's adapter over the Facebook SDK: app events are recorded in LoggedEvents.</summary>
public class FacebookManager
{
    static FacebookManager instance_;
    static FacebookManager() { UnityEngine.Host.OnReset += () => instance_ = null; }
    public static FacebookManager instance { get { return instance_ ?? (instance_ = new FacebookManager()); } }

    readonly List<string> events = new List<string>();
    /// <summary>The app events logged so far (host-side record).</summary>
    public IList<string> LoggedEvents { get { return events.AsReadOnly(); } }

    public void SetLogAppEvents(string eventName) { events.Add(eventName); }
}
