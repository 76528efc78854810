// Stand-in for UnityEngine.Color, Renderer, Material, Shader, Light and Camera (Unity engine):
// nothing is drawn; materials are property bags, lights keep their intensity.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> known = new Dictionary<string, Shader>();
        static Shader() { Host.OnReset += () => known.Clear(); }
        /// <summary>The shader of that name (one object per name; there is no shader code here).</summary>
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Shader s;
            if (!known.TryGetValue(name, out s) || !s) known[name] = s = new Shader { name = name };
            return s;
        }
    }

    /// <summary>A shader and its float properties (0 until set).</summary>
    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }
        public Shader shader { get; set; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public class Renderer : Component
    {
        Material[] materials_ = new Material[0];
        /// <summary>This renderer's own materials (scene data).</summary>
        public Material[] materials { get { return materials_; } set { materials_ = value ?? new Material[0]; } }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }

    public class Camera : Behaviour { }
}
