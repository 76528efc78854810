// Stand-in for UnityEngine.Physics, RaycastHit and LayerMask (Unity engine): the stand-in world has
// no colliders, so a ray hits nothing; layers are Unity's built-in ones.
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; private set; }
        public Vector3 normal { get; private set; }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(origin, direction, out hitInfo);
        }
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        int value;
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
        public static implicit operator int(LayerMask mask) { return mask.value; }
        /// <summary>The index of a layer name; -1 for a name not defined.</summary>
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            return Array.IndexOf(builtIn, layerName);
        }
    }
}
