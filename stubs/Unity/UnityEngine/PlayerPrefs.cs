// Stand-in for UnityEngine.PlayerPrefs (Unity engine): player settings. Unity keeps them on the device;
// here they live in one plain file, Host.PlayerPrefsFile (a "key<TAB>i|s<TAB>value" line each), read
// when the host names it and written on every change; without a file (and after Host.Reset) they are
// kept in memory only.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal static string file;

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path == null || !File.Exists(path)) return;
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split(new[] { '\t' }, 3)).Where(f => f.Length == 3))
                values[f[0]] = f[1] == "i" ? (object)int.Parse(f[2]) : f[2];
        }

        static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(v => v.Key + "\t" + (v.Value is int ? "i" : "s") + "\t" + v.Value));
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value ?? ""; Save(); }

        /// <summary>The stored int; 0 when the key is missing or holds another kind of value.</summary>
        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        /// <summary>The stored string; "" when the key is missing or holds another kind of value.</summary>
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
    }
}
