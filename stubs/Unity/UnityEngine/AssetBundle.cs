// Stand-in for UnityEngine.WWW and AssetBundle (Unity engine): WWW reads a "file://" URL (or a plain
// path) at once from disk; a bundle file's main asset is a blank GameObject template named after it.
using System;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        GameObject mainAsset_;
        internal AssetBundle(string name) { this.name = name; }
        public Object mainAsset
        {
            get
            {
                if (mainAsset_ == null && !destroyed) mainAsset_ = Resources.Template(name);
                return mainAsset_;
            }
        }
        /// <summary>Drops the bundle; with unloadAllLoadedObjects its main asset is destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && mainAsset_ != null) Scene.DestroyNow(mainAsset_);
            destroyed = true;
        }
    }

    /// <summary>A finished download: yielding it waits one frame.</summary>
    public sealed class WWW : IDisposable
    {
        readonly string path;
        readonly bool found;
        public WWW(string url)
        {
            path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            found = File.Exists(path);
            if (!found) error = "Couldn't open file " + path;
        }
        /// <summary>null when the file was read.</summary>
        public string error { get; private set; }
        public AssetBundle assetBundle { get { return found ? new AssetBundle(Path.GetFileNameWithoutExtension(path)) : null; } }
        public void Dispose() { }
    }
}
