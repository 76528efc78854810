/*
 * Exercises the lightmap tone-down and the UI grid helpers. The tone-down dims the map light and
 * switches tonemapped materials while one or more owners hold it, and restores both when the last
 * owner leaves. The grid helpers name children by index, move objects into and out of a grid, and
 * lock toggles once the grid is full. Objects are built directly and time is driven with Host.Step
 * and Host.Run. Child parents a new object under another, and ResourcesTests reuses it.
 */
using System;
using BBLightMap;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Infra
{
    public class LightAndGridTests : IDisposable
    {
        public LightAndGridTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        internal static GameObject Child(string name, GameObject parent)
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        [Fact]
        public void J55_holding_space_fades_the_light_down_shows_the_reaction_and_fades_the_tone_then_releasing_restores()
        {
            var light = new GameObject("MapLight").AddComponent<Light>();
            light.intensity = 0.8f;
            var root = new GameObject("ToneRoot");
            // The wall sits two levels below the tone root. Only the first of its two materials
            // uses the tonemapped shader, and the asserts read only that one.
            var mat = new Material(Shader.Find("Custom/Tonemapped Diffuse"));
            mat.SetFloat("_Gain", 1f);
            var wall = Child("Wall", Child("Floor", root));
            wall.AddComponent<Renderer>().materials = new[] { mat, new Material(Shader.Find("Diffuse")) };
            wall.AddComponent<ToneMappedControl>();
            Rig.Add<LightmapManager>(new GameObject("Lightmap"), "map_light", light, "ToneControlRoot", root.transform);
            var shown = new GameObject("Alarm");
            Rig.Add<FuckReactToneDown>(new GameObject("React"), "target", shown);
            Host.Step(0.02f);

            Host.SetKey(KeyCode.Space, true);
            // Six seconds at 0.02 s a step is 300 steps. That is enough for the light to fade from
            // 0.8 to 0.1, which is compared to four decimal places.
            Host.Run(6f, 0.02f);
            Assert.Equal(0.1f, light.intensity, 4);
            Assert.True(LightmapManager.instance.IsToneDown);
            Assert.True(shown.activeSelf);
            // During tone-down the tonemapped material has _Gain -1 and _Knee 0.5. After release
            // _Gain goes back to 1, the value set at the start.
            Assert.Equal(-1f, mat.GetFloat("_Gain"));
            Assert.Equal(0.5f, mat.GetFloat("_Knee"));

            Host.SetKey(KeyCode.Space, false);
            Host.Run(6f, 0.02f);
            Assert.Equal(0.8f, light.intensity, 4);
            Assert.False(shown.activeSelf);
            Assert.Equal(1f, mat.GetFloat("_Gain"));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Owners_dim_the_light_once_and_only_the_last_to_leave_restores_it()
        {
            var light = new GameObject("MapLight").AddComponent<Light>();
            var mgr = Rig.Add<LightmapManager>(new GameObject("Lightmap"), "map_light", light, "ToneControlRoot", new GameObject("Root").transform);
            GameObject a = new GameObject("A"), b = new GameObject("B");
            Host.Step(0.02f);

            // A enters twice but one leave by a is enough to drop it, so repeated entries don't
            // stack. B is then the only owner and the light stays at 0.1. B's leave restores the
            // default intensity of 1.
            mgr.OnEnterToneDown(a);
            mgr.OnEnterToneDown(b);
            mgr.OnEnterToneDown(a);
            mgr.OnLeaveToneDown(a);
            Host.Run(3f, 0.02f);
            Assert.True(mgr.IsToneDown);
            Assert.Equal(0.1f, light.intensity, 4);

            mgr.OnLeaveToneDown(b);
            Host.Run(3f, 0.02f);
            Assert.False(mgr.IsToneDown);
            Assert.Equal(1f, light.intensity, 4);
        }

        [Fact]
        public void J56_the_grid_names_children_by_index_the_injector_fills_it_and_locks_the_toggles_and_a_weapon_shows()
        {
            var grid = new GameObject("Grid");
            grid.AddComponent<UIGrid>();
            // The two fixed children exist before the indexer is added. After two steps child 1
            // carries VirtualName "1", so names follow child position.
            Child("Fixed0", grid); Child("Fixed1", grid);
            grid.AddComponent<UIGridAutoIndexer>();
            var source = new GameObject("Skills");
            var toggles = new[] { Child("S0", source).AddComponent<UIToggleAdvanced>(), Child("S1", source).AddComponent<UIToggleAdvanced>(), Child("S2", source).AddComponent<UIToggleAdvanced>() };
            // maxCount 2 limits the injected objects. With c1 and c2 in, a click can no longer
            // turn an unchecked toggle on (S1 stays false), but it still turns a checked one off
            // (S0). Once RemoveObj frees a slot, S1 can be checked again.
            var injector = Rig.Add<UIGridInjector>(grid, "sourceRoot", source, "maxCount", 2, "spawnPoint", new GameObject("Spawn").transform);
            var bench = new GameObject("Bench");
            GameObject c1 = Child("Card1", bench), c2 = Child("Card2", bench);
            c1.AddComponent<VirtualName>(); c2.AddComponent<VirtualName>();
            Host.Step(0.02f);
            Host.Step(0.02f);
            Assert.Equal("1", grid.transform.GetChild(1).GetComponent<VirtualName>().Name);

            toggles[0].value = true;
            injector.SpawnObj(c1);
            injector.SpawnObj(c2);
            Assert.Same(grid.transform, c2.transform.parent);
            // C2 is the fourth child, after Fixed0, Fixed1 and c1, so its name is "3". Removing c1
            // renumbers it to "2".
            Assert.Equal("3", c2.GetComponent<VirtualName>().Name);
            toggles[1].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            toggles[0].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            Assert.False(toggles[1].value);
            Assert.False(toggles[0].value);

            // RemoveObj returns the object to its former parent, Bench, and deactivates it.
            injector.RemoveObj(c1);
            Assert.Same(bench.transform, c1.transform.parent);
            Assert.False(c1.activeSelf);
            Assert.Equal("2", c2.GetComponent<VirtualName>().Name);
            toggles[1].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            Assert.True(toggles[1].value);

            var weapons = new[] { new GameObject("Sword"), new GameObject("Axe") };
            foreach (var w in weapons) w.SetActive(false);
            // SetWeaponList(1) activates only the weapon at index 1 and leaves index 0 hidden.
            Rig.Add<WeaponList>(new GameObject("Weapons"), "weaponList", weapons).SetWeaponList(1);
            Assert.True(weapons[1].activeSelf);
            Assert.False(weapons[0].activeSelf);
            Assert.Empty(Host.Exceptions);
        }
    }
}
