// Stand-in for NGUI's Localization and UILocalize (NGUI UI add-on): a language table read from CSV
// ("KEY,English,Korean,..." then one row per key; quoted fields may hold commas, quotes and line
// breaks); setting `language` re-localizes every UILocalize in the scene.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
    static string[] languages = new string[0];
    static readonly Dictionary<string, string[]> table = new Dictionary<string, string[]>();
    static string language_ = "";

    static Localization() { Host.OnReset += () => { languages = new string[0]; table.Clear(); language_ = ""; }; }

    /// <summary>Reads the table in place of the earlier one (the game loads it whole: merge is false).</summary>
    public static bool LoadCSV(byte[] bytes, bool merge)
    {
        var rows = ParseCsv(Encoding.UTF8.GetString(bytes ?? new byte[0]).TrimStart('\uFEFF'));
        if (rows.Count == 0 || rows[0].Count < 2) return false;
        var header = rows[0];
        table.Clear();
        languages = header.GetRange(1, header.Count - 1).ToArray();
        for (int r = 1; r < rows.Count; r++)
        {
            var row = rows[r];
            if (row.Count == 0 || string.IsNullOrEmpty(row[0])) continue;
            string[] values;
            if (!table.TryGetValue(row[0], out values)) table[row[0]] = values = new string[languages.Length];
            for (int i = 0; i < languages.Length && i + 1 < row.Count; i++)
                values[i] = row[i + 1];
        }
        return true;
    }

    public static string language
    {
        get { return language_; }
        set
        {
            language_ = value ?? "";
            foreach (var l in UnityEngine.Object.FindObjectsOfType<UILocalize>()) l.OnLocalize();
        }
    }

    /// <summary>The text of a key in the current language; the key itself when there is none.</summary>
    public static string Get(string key)
    {
        string[] values;
        var i = Array.IndexOf(languages, language_);
        if (key != null && i >= 0 && table.TryGetValue(key, out values) && i < values.Length && values[i] != null) return values[i];
        return key;
    }

    static List<List<string>> ParseCsv(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var field = new StringBuilder();
        bool quoted = false, any = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = false;
                else field.Append(c);
                continue;
            }
            if (c == '"') { quoted = true; any = true; }
            else if (c == ',') { row.Add(field.ToString()); field.Length = 0; any = true; }
            else if (c == '\r') { }
            else if (c == '\n')
            {
                if (any || field.Length > 0) row.Add(field.ToString());
                rows.Add(row);
                row = new List<string>(); field.Length = 0; any = false;
            }
            else { field.Append(c); any = true; }
        }
        if (any || field.Length > 0) { row.Add(field.ToString()); rows.Add(row); }
        return rows;
    }
}

/// <summary>Shows the localized text of `key` on the UILabel of its object.</summary>
public class UILocalize : MonoBehaviour
{
    public string key;

    void OnEnable() { OnLocalize(); }

    internal void OnLocalize()
    {
        var label = GetComponent<UILabel>();
        if (label != null && !string.IsNullOrEmpty(key)) label.text = Localization.Get(key);
    }
}
