/*
 * Covers three loaders. ResourcePreLoader pools prefab copies under itself and hands them out and
 * back. SceneMgr loads named scene bundles from a folder named in a settings file. ResourceMgr
 * creates itself on first use and loads layouts, lobby, sound buckets and UI characters, either
 * from resources or, in bundle mode, from .unity3d files under AssetBundle in the current
 * directory. Tests that touch disk use a fresh temp folder and restore paths and flags in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Tests.InputHud;
using UnityEngine;
using Xunit;
using static Tests.Infra.LightAndGridTests;

namespace Tests.Infra
{
    public class ResourcesTests : IDisposable
    {
        public ResourcesTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        [Fact]
        public void J54_the_preloader_pools_its_prefabs_hands_them_out_and_takes_them_back_through_the_rearranger()
        {
            var go = new GameObject("Preloader");
            go.transform.localPosition = new Vector3(5f, 0f, 0f);
            // The prefabs list holds one missing entry and one real one, and path adds the layouts
            // folder. After Setup the preloader keeps its own position of (5,0,0), the checked
            // child sits at local zero, and the pooled copies start inactive.
            var pre = Rig.Add<ResourcePreLoader>(go, "prefabs", new List<string> { "UI/Nowhere", "UI/Lobby_Root" }, "path", new List<string> { "UI/Layouts" });
            Host.Step(0.02f);
            pre.Setup();
            Assert.Equal(2, pre.transform.childCount);
            Assert.Equal(new Vector3(5f, 0f, 0f), pre.transform.localPosition);
            Assert.Equal(Vector3.zero, pre.transform.GetChild(1).localPosition);
            Assert.False(pre.transform.GetChild(0).gameObject.activeSelf);

            // Acquiring detaches the copy from the preloader and activates it.
            var layout = pre.AccquireGo("UI/Layouts/Layout_Default");
            Assert.True(layout.activeSelf);
            Assert.Null(layout.transform.parent);
            var notice = new GameObject("Notice");
            var shownNotice = Child("Combo", notice);
            var pool = new GameObject("HitPool").AddComponent<BBPooler.BBPool>();
            var hit = Child("Hit", pool.gameObject);
            UIToggle speed = new GameObject("Speed").AddComponent<UIToggle>(), auto = new GameObject("Auto").AddComponent<UIToggle>();
            speed.value = true;
            // The Rearranger_Layout on the acquired layout is what ReleaseGo resets. Release turns
            // off the notice's children and the pooled hit object. By the next acquire the speed
            // toggle reads false.
            Rig.Add<Rearranger_Layout>(layout, "Notice_Panel", notice.transform, "deactivatedOnStart", new GameObject[0], "speedToggleBtn", speed, "autoToggleBtn", auto);

            pre.ReleaseGo(layout);
            Assert.Same(pre.transform, layout.transform.parent);
            Assert.False(layout.activeSelf);
            Assert.False(shownNotice.activeSelf);
            Assert.False(hit.activeSelf);

            // Only one copy of the layout is pooled. The second acquire returns the same object
            // and the third returns null.
            Assert.Same(layout, pre.AccquireGo("UI/Layouts/Layout_Default"));
            Assert.False(speed.value);
            Assert.Null(pre.AccquireGo("UI/Layouts/Layout_Default"));
            Assert.NotNull(pre.AccquireGo("UI/Lobby_Root"));
            // This path is in neither list, yet it still yields an object when the second argument
            // is true.
            Assert.NotNull(pre.AccquireGo("CharSoundBuckets/Default_SoundBucket", true));
            Assert.Same(pre, ResourcePreLoader.instance);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void J54_scene_bundles_load_one_a_frame_from_the_set_folder_a_missing_one_is_skipped_and_release_drops_one()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bundles" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Settings"));
            // The settings file names this same temp folder, with a trailing slash. Both bundle
            // files are empty.
            File.WriteAllText(Path.Combine(dir, "Settings", "AssetBundleFolder.txt"), dir + "/\n");
            File.WriteAllText(Path.Combine(dir, "Arena.unity3d"), "");
            File.WriteAllText(Path.Combine(dir, "Forest.unity3d"), "");
            Host.ResourcesPath = dir;
            try
            {
                var mgr = SceneMgr.instance;
                // Arena is requested twice and Nowhere has no file. Once loading finishes, the
                // dictionary holds Arena and Forest once each, in request order, and the log names
                // the missing Nowhere.unity3d.
                mgr.LoadBundle("Arena");
                mgr.LoadBundle("Nowhere");
                mgr.LoadBundle("Forest");
                mgr.LoadBundle("Arena");
                Host.Step(0.02f);
                Assert.False(mgr.IsLoadedAllScene());
                // One step leaves some bundles unloaded, and ten more steps finish them.
                Host.Run(0.2f, 0.02f);
                Assert.True(mgr.IsLoadedAllScene());
                // assetDic is a private static field, so it is read by reflection. Because it is
                // static, it can still be checked after the manager's GameObject is destroyed, and
                // that destroy empties it.
                var loaded = (Dictionary<string, AssetBundle>)typeof(SceneMgr).GetField("assetDic", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(new[] { "Arena", "Forest" }, loaded.Keys);
                Assert.Contains(Host.Log, l => l.Contains("Nowhere.unity3d"));

                mgr.ReleaseScene("Arena");
                Assert.Equal(new[] { "Forest" }, loaded.Keys);
                UnityEngine.Object.Destroy(mgr.gameObject);
                Host.Step(0.02f);
                Assert.Empty(loaded);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void J54_the_resource_manager_makes_itself_loads_from_resources_and_from_bundles_and_releases_them()
        {
            // Bundle files are looked up under AssetBundle in the current directory, so the test
            // switches to the temp folder and restores the original directory in finally.
            string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "rm" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "AssetBundle"));
            File.WriteAllText(Path.Combine(dir, "AssetBundle", "Sword_UI.unity3d"), "");
            Environment.CurrentDirectory = dir;
            try
            {
                Rig.Add<ResourcePreLoader>(new GameObject("Preloader"), "prefabs", new List<string>(), "path", new List<string> { "UI/Layouts" });
                Host.Step(0.02f);
                var mgr = ResourceMgr.instance;
                Assert.Equal("ResourceMgr", mgr.name);
                // LoadLayout(1) returns the preloader's pooled Layout_Default, named by its path
                // and placed at y 1000.
                var layout = (GameObject)mgr.LoadLayout(1);
                Assert.Equal("UI/Layouts/Layout_Default", layout.name);
                Assert.Equal(1000f, layout.transform.position.y);
                mgr.ReleaseLayout();
                Assert.False(layout.activeSelf);
                Assert.NotNull(mgr.LoadLobby());
                Assert.NotNull(mgr.LoadCharSoundBucket(0));
                // Outside bundle mode, bucket 1 and UI character 50101 have no resource, so both
                // give null.
                Assert.Null(mgr.LoadCharSoundBucket(1));
                Assert.Null(mgr.LoadUICharacter(50101));

                Define.BundleMode = true;
                mgr.LoadAsset("Sword_UI");
                // Axe_UI has no file, yet IsLoadedAllAsset still turns true, so a missing bundle
                // does not block completion. Releasing Sword_UI makes the UI character lookup null
                // again.
                mgr.LoadAsset("Axe_UI");
                Assert.False(mgr.IsLoadedAllAsset());
                Host.Run(0.1f, 0.02f);
                Assert.True(mgr.IsLoadedAllAsset());
                Assert.Equal("Sword_UI(Clone)", mgr.LoadUICharacter(50101).name);
                mgr.ReleaseBundle("Sword_UI");
                Assert.Null(mgr.LoadUICharacter(50101));
                Assert.Empty(Host.Exceptions);
            }
            finally
            {
                // BundleMode is a static flag and ResourceMgr a self-created instance. Both are
                // reset here so later tests start without them.
                Define.BundleMode = false;
                UnityEngine.Object.Destroy(ResourceMgr.instance.gameObject);
                Host.Step(0.02f);
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
