// Stand-in for UnityEngine.Object (Unity engine): the base of every engine object; Unity's null for
// destroyed objects, Instantiate (clone of a GameObject tree), Destroy (end of frame),
// DontDestroyOnLoad, FindObjectsOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string name_;
        internal bool destroyed;          // set when the object is really destroyed

        public virtual string name
        {
            get { return name_ ?? ""; }
            set { name_ = value; }
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        // ---- Destroy ----
        /// <summary>Destroyed at the end of the frame (OnDisable, OnDestroy); until then it still compares non-null.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj) || Scene.pendingDestroy.Contains(obj)) return;
            Scene.pendingDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        // ---- Find ----
        /// <summary>The active scene objects and enabled components of that type.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var type = typeof(T);
            var list = new List<Object>();
            foreach (var go in Scene.objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) list.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed && (!(c is Behaviour b) || b.enabled)) list.Add(c);
            }
            return list.Cast<T>().ToArray();
        }

        // ---- Instantiate ----
        /// <summary>
        /// A copy. For a GameObject (or a component of one) the whole tree is copied: its objects,
        /// transforms and components, each component's public and [SerializeField] fields copied
        /// shallowly (arrays and lists as new containers), references to the original's own objects
        /// and components re-pointed at the copy's. The copy is a scene root: if active, its
        /// components get Awake and OnEnable now. Other objects (assets) are copied memberwise.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            root.transform.localPosition = srcGo.transform.position;
            root.transform.localRotation = srcGo.transform.rotation;
            foreach (var pair in map.ToList())
            {
                if (pair.Key is Component src && !(src is Transform))
                    CopyFields(src, pair.Value, map, 0);
            }
            // built as a template (no messages); now it enters the scene: Awake/OnEnable if active
            Transform.MarkAsset(root.transform, false);
            Scene.Refresh(root);
            return original is GameObject ? (Object)root : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.activeSelf, true);
            go.tag = src.tag;
            map[src] = go;
            var st = src.transform; var dt = go.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = go.CreateComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)nc).enabledFlag = b.enabledFlag;
                map[c] = nc;
            }
            for (int i = 0; i < st.childCount; i++)
            {
                var child = CloneTree(st.GetChild(i).gameObject, map);
                child.transform.SetParent(dt, false);
            }
            return go;
        }

        /// <summary>The fields Unity would store in a scene: public or [SerializeField], of a kind it can store.</summary>
        static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && Storable(f.FieldType))
                        yield return f;
        }

        static bool Storable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Storable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Storable(t.GetGenericArguments()[0]);
            if (t.IsValueType) return true;
            return t.IsClass && !t.IsAbstract && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t);
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        /// <summary>Objects of the copied tree are re-pointed, containers and [Serializable] values copied, the rest kept.</summary>
        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object o) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (depth > 7) return null;
            if (v is Array a)
            {
                var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (v is IList l)
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            var ctor = v.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            var copy = ctor != null ? ctor.Invoke(null) : System.Runtime.Serialization.FormatterServices.GetUninitializedObject(v.GetType());
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }
    }
}
