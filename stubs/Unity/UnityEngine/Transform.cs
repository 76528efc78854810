// Stand-in for UnityEngine.Transform (Unity engine): the hierarchy (parent, children, Find by path)
// and local/world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent_;

        internal Transform() { localRotation = Quaternion.identity; localScale = Vector3.one; }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localScale { get; set; }

        /// <summary>Setting it keeps the world position, rotation and (as far as it can) scale.</summary>
        public Transform parent
        {
            get { return parent_; }
            set { SetParent(value, true); }
        }

        /// <summary>
        /// Internal in this stub, unlike Unity's public SetParent, which also has a one-argument
        /// form that keeps the world position.
        /// </summary>
        internal void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parent_) return;
            for (var t = newParent; t != null; t = t.parent_)
                if (t == this) { Debug.LogError("Cannot make a transform a child of itself"); return; }
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            DetachFromParent();
            parent_ = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                if (gameObject.isAsset != newParent.gameObject.isAsset) MarkAsset(this, newParent.gameObject.isAsset);
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                var ps = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (!gameObject.isAsset) Scene.Refresh(gameObject);
        }

        /// <summary>Moves a tree into (false) or out of (true) the scene: templates are not in it.</summary>
        internal static void MarkAsset(Transform t, bool asset)
        {
            var g = t.gameObject;
            if (g.isAsset == asset) return;
            g.isAsset = asset;
            if (asset) Scene.objects.Remove(g); else Scene.objects.Add(g);
            foreach (var c in t.children) MarkAsset(c, asset);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        internal void DetachFromParent()
        {
            if (parent_ != null) parent_.children.Remove(this);
            parent_ = null;
        }

        public Transform root { get { var t = this; while (t.parent_ != null) t = t.parent_; return t; } }
        public int childCount { get { return children.Count; } }
        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list here, while Unity
        /// throws a UnityException instead.
        /// </summary>
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>A child by name, or a descendant by a path "a/b/c"; inactive ones too.</summary>
        public Transform Find(string name)
        {
            var t = this;
            foreach (var part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        // ---- space ----
        internal Vector3 TransformPoint(Vector3 p)
        {
            p = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parent_ == null ? p : parent_.TransformPoint(p);
        }
        /// <summary>A world point in this transform's own space.</summary>
        public Vector3 InverseTransformPoint(Vector3 position)
        {
            var v = Quaternion.Inverse(localRotation) * ((parent_ == null ? position : parent_.InverseTransformPoint(position)) - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }

        public Vector3 position
        {
            get { return parent_ == null ? localPosition : parent_.TransformPoint(localPosition); }
            set { localPosition = parent_ == null ? value : parent_.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
            set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
        }
        internal Vector3 lossyScale
        {
            get { return parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale); }
        }
        /// <summary>
        /// Only a getter in this stub, whereas Unity's forward can also be set to turn the
        /// transform to face that direction.
        /// </summary>
        public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }
    }
}
