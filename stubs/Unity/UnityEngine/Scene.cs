// Stand-in engine core (part of the UnityEngine stand-in, internal): the scene's objects, the
// lifecycle messages, coroutines, Invoke timers and deferred Destroy that Host.Step drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

        /// <summary>The most derived method of that name (any access) with argCount parameters.</summary>
        internal static MethodInfo Find(Type type, string name, int argCount)
        {
            var key = type.AssemblyQualifiedName + "|" + name + "|" + argCount;
            MethodInfo m;
            if (cache.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount && !x.IsGenericMethodDefinition);
            cache[key] = m;
            return m;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        /// <summary>Calls a lifecycle message if the component's type declares it.</summary>
        internal static object Call(MonoBehaviour mb, string name)
        {
            var m = Find(mb.GetType(), name, 0);
            return m == null ? null : Call(mb, m, null);
        }

        internal static bool Deliver(GameObject g, string name, object value, bool hasValue)
        {
            if (g.destroyed || !g.activeInHierarchy) return false;
            bool any = false;
            foreach (var c in g.components.ToList())
            {
                var mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                MethodInfo m = null;
                if (hasValue)
                {
                    m = Find(mb.GetType(), name, 1);
                    if (m != null && value != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) m = null;
                }
                if (m == null) m = Find(mb.GetType(), name, 0);
                if (m == null && !hasValue)
                {
                    m = Find(mb.GetType(), name, 1);
                    if (m != null && m.GetParameters()[0].ParameterType.IsValueType) m = null;
                }
                if (m == null) continue;
                any = true;
                Call(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            return any;
        }

        internal static void Send(GameObject g, string name, object value, bool hasValue, SendMessageOptions options)
        {
            if (!Deliver(g, name, value, hasValue)) NoReceiver(g, name, options);
        }

        internal static void NoReceiver(GameObject g, string name, SendMessageOptions options)
        {
            if (options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver! (" + g.name + ")");
        }
    }

    internal sealed class InvokeTimer
    {
        internal MonoBehaviour owner;
        internal string method;
        internal double due; internal float rate;
    }

    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeTimer> invokes = new List<InvokeTimer>();
        internal static string pendingLevel;

        internal static void Clear()
        {
            foreach (var g in objects)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            objects.Clear(); pendingDestroy.Clear();
            coroutines.Clear(); invokes.Clear(); pendingLevel = null;
        }

        // ---------- lifecycle ----------
        internal static void Refresh(GameObject go)
        {
            foreach (var c in go.components.ToList()) RefreshComponent(c);
            foreach (var child in go.transform.children.ToList()) Refresh(child.gameObject);
        }

        internal static void RefreshComponent(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null || mb.destroyed || mb.go == null) return;
            bool activeObj = mb.go.activeInHierarchy;
            if (activeObj && !mb.awoken)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake");
                if (mb.destroyed) return;
                activeObj = mb.go.activeInHierarchy;
            }
            bool shouldLive = activeObj && mb.enabledFlag && mb.awoken;
            if (shouldLive && !mb.live) { mb.live = true; Messages.Call(mb, "OnEnable"); }
            else if (!shouldLive && mb.live) { mb.live = false; Messages.Call(mb, "OnDisable"); }
            if (!mb.go.activeInHierarchy) StopAllCoroutines(mb);
        }

        // ---------- destroy ----------
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                var tree = go.Descendants(true).ToList();
                var behaviours = tree.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
                foreach (var mb in behaviours)
                    if (mb.live && !mb.destroyed) { mb.live = false; Messages.Call(mb, "OnDisable"); }
                foreach (var mb in behaviours)
                    if (mb.awoken && !mb.destroyed) Messages.Call(mb, "OnDestroy");
                go.transform.DetachFromParent();
                foreach (var g in tree)
                {
                    foreach (var c in g.components) Forget(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                return;
            }
            var comp = obj as Component;
            if (comp is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (comp is MonoBehaviour m)
            {
                if (m.live) { m.live = false; Messages.Call(m, "OnDisable"); }
                if (m.awoken && !m.destroyed) Messages.Call(m, "OnDestroy");
            }
            if (comp != null)
            {
                Forget(comp);
                comp.go?.components.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            StopAllCoroutines(mb);
            invokes.RemoveAll(i => i.owner == mb);
        }

        internal static void ProcessDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        internal static void ProcessLevelLoad()
        {
            if (pendingLevel == null) return;
            pendingLevel = null;
            foreach (var g in objects.ToList())
                if (!g.destroyed && g.transform.parent == null && !g.dontDestroyOnLoad) DestroyNow(g);
        }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Add(routine);
            coroutines.Add(co);
            Run(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co.done) return;
            co.done = true;
            coroutines.Remove(co);
            Finished(co);
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner).ToList()) StopCoroutine(co);
        }

        static void Finished(Coroutine co)
        {
            foreach (var waiter in coroutines.Where(c => !c.done && ReferenceEquals(c.wait, co)).ToList())
            {
                waiter.wait = null;
                Run(waiter);
            }
        }

        /// <summary>Runs a coroutine up to its next yield and records what it waits for.</summary>
        static void Run(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack[co.stack.Count - 1];
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); moved = false; co.stack.Clear(); }
                if (co.done) return;
                if (!moved)
                {
                    if (co.stack.Count > 0) co.stack.RemoveAt(co.stack.Count - 1);
                    if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); Finished(co); return; }
                    continue;
                }
                var y = top.Current;
                co.yieldFrame = Time.frameCount;
                co.wait = null;
                if (y is IEnumerator) { co.stack.Add((IEnumerator)y); continue; }
                var nested = y as Coroutine;
                if (nested != null) { if (nested.done) continue; co.wait = nested; return; }
                var sec = y as WaitForSeconds;
                if (sec != null) { co.wait = sec; co.resumeAt = Time.timeD + sec.seconds - 1e-5; return; }
                return;   // null, numbers, WWW (already done), anything else: the next frame
            }
        }

        internal static void ResumeCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.owner.destroyed) continue;
                if (co.yieldFrame >= Time.frameCount) continue;
                if (co.wait == null || (co.wait is WaitForSeconds && Time.timeD >= co.resumeAt)) Run(co);
            }
        }

        // ---------- Invoke ----------
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new InvokeTimer { owner = owner, method = method, due = Time.timeD + Math.Max(0f, time) - 1e-5, rate = rate });
        }

        internal static void RunInvokes()
        {
            foreach (var inv in invokes.ToList())
            {
                if (!invokes.Contains(inv) || inv.owner.destroyed || inv.due > Time.timeD) continue;
                if (inv.rate > 0f) inv.due += inv.rate; else invokes.Remove(inv);
                var m = Messages.Find(inv.owner.GetType(), inv.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else Messages.Call(inv.owner, m, null);
            }
        }

        // ---------- the frame ----------
        static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in objects.ToList())
                if (!g.destroyed)
                    foreach (var c in g.components)
                    {
                        var mb = c as MonoBehaviour;
                        if (mb != null && mb.live && !mb.destroyed) list.Add(mb);
                    }
            return list;
        }

        internal static void Frame()
        {
            foreach (var mb in LiveBehaviours())
                if (mb.live && !mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    var r = Messages.Call(mb, "Start") as IEnumerator;
                    if (r != null && !mb.destroyed) mb.StartCoroutine(r);
                }
            foreach (var mb in LiveBehaviours())
                if (mb.live && mb.started && !mb.destroyed) Messages.Call(mb, "Update");
            RunInvokes();
            ResumeCoroutines();
            foreach (var mb in LiveBehaviours())   // the animation step: root motion callbacks
                if (mb.live && mb.started && !mb.destroyed)
                {
                    var anim = mb.go.GetComponent<Animator>();
                    if (anim != null && anim.isActiveAndEnabled) Messages.Call(mb, "OnAnimatorMove");
                }
            foreach (var mb in LiveBehaviours())
                if (mb.live && mb.started && !mb.destroyed) Messages.Call(mb, "LateUpdate");
            ProcessDestroys();
            ProcessLevelLoad();
        }
    }
}
