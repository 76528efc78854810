// The host's part, which Unity plays in the real game: it loads the first scene (scene.txt: objects with
// the game's own components, fields filled as the scene would), runs frames with the stand-in's frame
// step, 30 a second as a device would, and passes the player's actions in from standard input, one a line:
//   add PATH COMPONENT [member=value ...] [*]   an object (made along PATH) with a component, fields
//                                           filled; * gives each field still empty that holds a game
//                                           component a new one, on a child named after the field
//   set PATH COMPONENT member value         type into a field or set a property
//   call PATH COMPONENT method [args ...]   press a button / send an event (prints what it returns)
//   frames N | wait SECONDS                 let time pass (frames of 1/30 s)
//   key KEYCODE down|up                     press or release a key
//   touch X Y PHASE                         a touch for the next frame
//   active PATH true|false                  show or hide an object (a scene's hidden pages)
//   show PATH COMPONENT                     print a component's public fields and properties ("hidden":
//                                           its object is not shown)
//   store DOTTED.PATH                       print a store value, or a list's entries
// Values: numbers, true/false, enum names, text ("..." keeps spaces); @PATH is an object, @PATH#Type
// a component of it, a,b,c an array or list, x:y[:z] a vector; other objects are made from their
// constructor's values, a[:b ...] (@PATH#Type:method is a callback).
// Every command is followed by one frame; "frames" and "wait" hold the next command back while the
// frames run. The game ends at the end of the input, or when it quits (Application.Quit), as the device
// closes the app. PlayerPrefs are kept in PlayerPrefs.txt beside the program, as a device keeps them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    const float Frame = 1f / 30f;
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly List<GameObject> pending = new List<GameObject>();
    static bool loadingScene;

    static void Main(string[] args)
    {
        string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        Host.PlayerPrefsFile = Path.Combine(dir, "PlayerPrefs.txt");
        Load(args.Length > 0 ? args[0] : Path.Combine(dir, "scene.txt"));
        var input = new System.Collections.Concurrent.BlockingCollection<string>();
        new System.Threading.Thread(() => { string l; while ((l = Console.ReadLine()) != null) input.Add(l); input.CompleteAdding(); }) { IsBackground = true }.Start();
        int hold = 0;
        string line;
        while ((hold > 0 || !input.IsCompleted) && !Host.QuitCalled)
        {
            if (hold > 0) hold--;
            else if (input.TryTake(out line))
            {
                string[] w = Split(line);
                if (w.Length == 2 && w[0] == "frames") hold = int.Parse(w[1]);
                else if (w.Length == 2 && w[0] == "wait") hold = (int)Math.Ceiling(float.Parse(w[1]) / Frame);
                else Run(line);
            }
            Host.Step(Frame);
            System.Threading.Thread.Sleep((int)(Frame * 1000));
        }
    }

    /// <summary>Builds the scene of the file (its objects wake together at the end) and runs its first frame.</summary>
    public static void Load(string sceneFile)
    {
        pending.Clear();
        loadingScene = true;
        foreach (string line in File.ReadAllLines(sceneFile)) Run(line);
        loadingScene = false;
        foreach (GameObject go in pending) go.SetActive(true);
        Host.Step(Frame);
    }

    public static void Run(string line)
    {
        string[] w = Split(line);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        try
        {
            switch (w[0])
            {
                case "add": Add(w); break;
                case "set": Assign(Component(w[1], w[2]), w[3], w[4]); break;
                case "call": Call(Component(w[1], w[2]), w[3], w.Skip(4).ToArray()); break;
                case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Host.Step(Frame); break;
                case "wait": Host.Run(float.Parse(w[1]), Frame); break;
                case "key": Host.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]), w[2] == "down"); break;
                case "touch": Host.SetTouches(new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[3]) }); break;
                case "active": Find(w[1], false).SetActive(bool.Parse(w[2])); break;
                case "show": Console.WriteLine(w[1] + (Find(w[1], false).activeInHierarchy ? " (shown)" : " (hidden)")); Show(Component(w[1], w[2])); break;
                case "store": Store(w[1]); break;
                default: Console.WriteLine("? " + w[0]); break;
            }
        }
        catch (Exception e) { Console.WriteLine("! " + line + ": " + (e.InnerException ?? e).Message); }
    }

    static string[] Split(string line)
    {
        var words = new List<string>();
        for (int i = 0; i < line.Length; i++)
        {
            if (char.IsWhiteSpace(line[i])) continue;
            int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOfAny(new[] { ' ', '\t' }, i);
            if (end < 0) end = line.Length;
            words.Add(line[i] == '"' ? line.Substring(i + 1, end - i - 1) : line.Substring(i, end - i));
            i = end;
        }
        return words.ToArray();
    }

    static GameObject Find(string path, bool make)
    {
        string[] names = path.Split('/');
        GameObject go = Host.Objects.FirstOrDefault(o => o.transform.parent == null && o.name == names[0]);
        if (go == null && make)
        {
            go = new GameObject(names[0]);
            if (loadingScene) { go.SetActive(false); pending.Add(go); }
        }
        foreach (string name in names.Skip(1))
        {
            if (go == null) break;
            Transform child = go.transform.Find(name);
            if (child == null && make)
            {
                child = new GameObject(name).transform;
                child.parent = go.transform;
            }
            go = child != null ? child.gameObject : null;
        }
        if (go == null) throw new ArgumentException("no object " + path);
        return go;
    }

    static Type TypeOf(string name)
    {
        return new[] { typeof(StoreManager).Assembly, typeof(GameObject).Assembly }.Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
            ?? throw new ArgumentException("no type " + name);
    }

    static Component Component(string path, string type)
    {
        return Find(path, false).GetComponent(TypeOf(type)) ?? throw new ArgumentException("no " + type + " on " + path);
    }

    static void Add(string[] w)
    {
        GameObject go = Find(w[1], true);
        bool wasActive = go.activeSelf && !loadingScene;
        if (wasActive) go.SetActive(false);
        Component c = go.AddComponent(TypeOf(w[2]));
        foreach (string pair in w.Skip(3).Where(p => p != "*"))
        {
            int eq = pair.IndexOf('=');
            Assign(c, pair.Substring(0, eq), pair.Substring(eq + 1));
        }
        if (w.Contains("*"))
            foreach (FieldInfo f in c.GetType().GetFields(All))
                if (f.GetValue(c) == null && typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.FieldType.Assembly == c.GetType().Assembly)
                {
                    var child = new GameObject(f.Name);
                    child.transform.parent = go.transform;
                    f.SetValue(c, child.AddComponent(f.FieldType));
                }
        if (wasActive) go.SetActive(true);
    }

    static void Assign(object target, string member, string text)
    {
        FieldInfo f = null;
        for (Type t = target.GetType(); t != null && f == null; t = t.BaseType) f = t.GetField(member, All);
        if (f != null) { f.SetValue(target, Parse(f.FieldType, text)); return; }
        PropertyInfo p = target.GetType().GetProperty(member, All) ?? throw new ArgumentException("no member " + member);
        p.SetValue(target, Parse(p.PropertyType, text), null);
    }

    static object Parse(Type type, string text)
    {
        if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
        {
            Type e = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            var items = text.Length == 0 ? new string[0] : text.Split(',');
            Array a = Array.CreateInstance(e, items.Length);
            for (int i = 0; i < items.Length; i++) a.SetValue(Parse(e, items[i]), i);
            if (type.IsArray) return a;
            var list = (IList)Activator.CreateInstance(type);
            foreach (object o in a) list.Add(o);
            return list;
        }
        if (text.StartsWith("@") && !text.Contains(":"))
        {
            string[] parts = text.Substring(1).Split('#');
            GameObject go = Find(parts[0], false);
            return parts.Length > 1 ? (object)go.GetComponent(TypeOf(parts[1])) : type == typeof(GameObject) ? (object)go : go.GetComponent(type);
        }
        if (type == typeof(string)) return text;
        if (type == typeof(Vector2) || type == typeof(Vector3))
        {
            float[] v = text.Split(':').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).Concat(new[] { 0f, 0f }).ToArray();
            return type == typeof(Vector2) ? (object)new Vector2(v[0], v[1]) : new Vector3(v[0], v[1], v[2]);
        }
        if (type.IsEnum) return Enum.Parse(type, text);
        string[] args = text.Split(':');
        ConstructorInfo made = !type.IsClass ? null : type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == args.Length);
        if (made != null) return made.Invoke(made.GetParameters().Select((p, i) => Parse(p.ParameterType, args[i])).ToArray());
        return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    static void Call(object target, string method, string[] args)
    {
        MethodInfo m = target.GetType().GetMethods(All).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length)
            ?? throw new ArgumentException("no method " + method);
        object r = m.Invoke(target, m.GetParameters().Select((p, i) => Parse(p.ParameterType, args[i])).ToArray());
        if (r is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
        else if (m.ReturnType != typeof(void)) Console.WriteLine("= " + Text(r));
    }

    static void Show(object target)
    {
        var shown = target as Component;
        Console.WriteLine(target.GetType().Name + (shown != null && !shown.gameObject.activeInHierarchy ? " (hidden)" : "") + ":");
        foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            Console.WriteLine("  " + f.Name + " = " + Text(f.GetValue(target)));
        foreach (PropertyInfo p in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            if (p.DeclaringType.Assembly == target.GetType().Assembly && p.GetIndexParameters().Length == 0)
                Console.WriteLine("  " + p.Name + " = " + Text(p.GetValue(target, null)));
    }

    static void Store(string path)
    {
        object single = StoreManager.instance.GetSingle(path);
        if (single != null) { Show(single); return; }
        IListValue list = StoreManager.instance.GetList(path) ?? throw new ArgumentException("nothing at " + path);
        Console.WriteLine(path + ": " + list.Count + " entries");
        for (int i = 0; i < list.Count; i++) Show(list.Get(i));
    }

    static string Text(object v)
    {
        if (v is string s) return "\"" + s + "\"";
        if (v is IEnumerable e && !(v is Component)) return "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]";
        var o = v as UnityEngine.Object;
        return v == null || (o != null && o == null) ? "null" : o != null ? o.name : v.ToString();
    }
}
