// Stand-in for UnityEngine.GameObject (Unity engine): a named, taggable, activatable holder of
// components, always with a Transform; found by tag, messages by method name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's GameObject, only the constructor taking a name is public, messages go only
    /// through overloads that take SendMessageOptions, and of the static finders only
    /// FindGameObjectWithTag is offered; there is no Find or CompareTag.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool isAsset;            // a loaded template (Resources/AssetBundle): not in the scene
        internal bool dontDestroyOnLoad;  // a scene root that a LoadLevel keeps
        Transform transform_;
        string tag_ = "Untagged";

        /// <summary>A new active object in the scene, with a Transform.</summary>
        public GameObject(string name) : this(name, true, false) { }
        internal GameObject(string name, bool active, bool asset)
        {
            this.name = name;
            activeSelfFlag = active;
            isAsset = asset;
            transform_ = new Transform();
            transform_.go = this;
            components.Add(transform_);
            if (!asset) Scene.objects.Add(this);
        }

        public Transform transform { get { return transform_; } }
        /// <summary>
        /// Any tag string is accepted here and null becomes "Untagged", whereas Unity throws when
        /// the tag is not defined in its tag list.
        /// </summary>
        public string tag { get { return tag_; } set { tag_ = value ?? "Untagged"; } }

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                return !isAsset && !destroyed && activeChain;
            }
        }
        internal bool activeChain
        {
            get
            {
                for (var t = transform_; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfFlag) return false;
                return true;
            }
        }
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            activeSelfFlag = value;
            Scene.Refresh(this);
        }

        // ---- components ----
        internal Component CreateComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return null;
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (req.required != null && !Live(req.required).Any()) AddComponent(req.required);
            var c = CreateComponent(componentType);
            Scene.RefreshComponent(c);
            return c;
        }

        internal IEnumerable<Component> Live(Type type)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
        }

        public T GetComponent<T>() { return (T)(object)Live(typeof(T)).FirstOrDefault(); }
        public Component GetComponent(Type type) { return Live(type).FirstOrDefault(); }
        public T[] GetComponents<T>() { return Live(typeof(T)).Cast<T>().ToArray(); }

        internal IEnumerable<GameObject> Descendants(bool includeInactive)
        {
            if (destroyed || (!includeInactive && !activeChain)) yield break;
            yield return this;
            foreach (var child in transform_.children.ToList())
                foreach (var g in child.gameObject.Descendants(includeInactive)) yield return g;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        /// <summary>This object's and its descendants' components of type T, depth first; inactive subtrees only when asked.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Descendants(includeInactive).SelectMany(g => g.Live(typeof(T))).Cast<T>().ToArray();
        }

        // ---- find ----
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Scene.objects.FirstOrDefault(g => !g.destroyed && g.tag == tag && g.activeInHierarchy);
        }

        // ---- messages ----
        /// <summary>Calls the method of that name (any access) on every script of this active object.</summary>
        public void SendMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, null, false, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, value, true, options); }

        /// <summary>SendMessage to this object and each of its parents.</summary>
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (var t = transform_; t != null; t = t.parent)
                any |= Messages.Deliver(t.gameObject, methodName, value, true);
            if (!any) Messages.NoReceiver(this, methodName, options);
        }

        /// <summary>SendMessage to this object and all its active descendants.</summary>
        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            bool any = false;
            foreach (var g in Descendants(false).ToList())
                any |= Messages.Deliver(g, methodName, null, false);
            if (!any) Messages.NoReceiver(this, methodName, options);
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
