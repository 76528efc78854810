// Stand-in for UnityEngine.PlayerPrefs (Unity engine): player settings kept in memory (cleared by
// Host.Reset). SetString is how a host puts a saved string setting in place.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; }

        /// <summary>The stored int; 0 when the key is missing or holds another kind of value.</summary>
        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        /// <summary>The stored string; "" when the key is missing or holds another kind of value.</summary>
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
    }
}
