// Stand-in for UnityEngine.Debug (Unity engine): log lines go to the console (and Host.Log).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }

        /// <summary>An exception thrown by a script the engine called: logged, not rethrown (as Unity does).</summary>
        internal static void LogException(Exception exception)
        {
            Host.exceptions.Add(exception);
            Write("Exception", exception);
        }

        static void Write(string kind, object message)
        {
            var line = kind + ": " + (message == null ? "Null" : message.ToString());
            Host.log.Add(line);
            Console.WriteLine(line);
        }
    }
}
