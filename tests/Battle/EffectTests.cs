/*
 * Checks how effects are placed when activated and retired afterwards. A Character object carries
 * an FxController wired to a MatEffManager, with a rotated, scaled Hand child as the effect root.
 * Effects are created inactive, some under a PoolObj wrapper, and OnActivate is called with the
 * controller and a root or null. The tests read back parents, poses and active state, and for a
 * material effect its entry in the manager's active list over simulated time.
 */
using System;
using BBEffect;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    public class EffectTests : IDisposable
    {
        /// <summary>
        /// Sets the inherited tag and parent-scale fields that decide how OnActivate places the
        /// effect.
        /// </summary>
        class Spark : ABBEffect
        {
            public void Set(TransformTag tag, bool parentScale) { tagType = tag; useParentScale = parentScale; }
        }
        /// <summary>
        /// mats returns null, so this material effect brings no materials of its own.
        /// </summary>
        class Glow : ABBEffect_matbase { public override Material[] mats { get { return null; } } }

        readonly FxController controller;
        readonly MatEffManager mats;
        readonly Transform root;

        public EffectTests()
        {
            Host.Reset();
            var character = new GameObject("Character");
            // The components are added while the object is inactive, so matManager_ is already set
            // when activation runs their start-up code.
            character.SetActive(false);
            controller = character.AddComponent<FxController>();
            mats = character.AddComponent<MatEffManager>();
            Rig.Set(controller, "matManager_", mats);
            character.SetActive(true);
            root = new GameObject("Hand").transform;
            root.parent = character.transform;
            root.position = new Vector3(1, 2, 3);
            root.rotation = Quaternion.Euler(0, 90, 0);
            root.localScale = new Vector3(2, 2, 2);
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Creates the effect object inactive under the wrapper, or at top level for null, like a
        /// pooled instance waiting for OnActivate.
        /// </summary>
        static T Pooled<T>(string name, Transform wrapper) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            go.transform.parent = wrapper;
            return go.AddComponent<T>();
        }

        [Fact]
        public void Activate_places_the_effect_by_its_tag_and_deactivate_hides_it()
        {
            var wrapper = new GameObject("Pooled").AddComponent<PoolObj>().transform;
            var local = Pooled<Spark>("Local", wrapper);
            local.Set(TransformTag.RootLocal, false);
            var world = Pooled<Spark>("World", null);
            world.Set(TransformTag.RootWorld, true);
            var ground = Pooled<Spark>("Ground", null);
            ground.Set(TransformTag.RootGroundLocal, false);

            local.OnActivate(controller, root);
            world.OnActivate(controller, root);
            ground.OnActivate(controller, null);

            // Under a PoolObj the wrapper is what moves, onto the root at zero offset.
            Assert.True(local.gameObject.activeInHierarchy);
            Assert.Same(root, wrapper.parent);
            Assert.Equal(root.position, wrapper.position);
            // World: the root's pose copied once, not parented.
            Assert.Null(world.transform.parent);
            Assert.Equal(root.position, world.transform.position);
            Assert.Equal(root.localScale, world.transform.localScale);
            root.position = Vector3.zero;
            Assert.Equal(new Vector3(1, 2, 3), world.transform.position);
            // No root: the controller; nothing below to stand on, so its own position.
            Assert.Same(controller.transform, ground.transform.parent);
            Assert.Equal(controller.transform.position, ground.transform.position);

            world.OnDeactivate();
            Assert.False(world.gameObject.activeSelf);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void A_material_effect_registers_with_the_material_manager_and_leaves_after_its_life_time()
        {
            var glow = Pooled<Glow>("Glow", null);
            Rig.Set(glow, "life_time", 1f);
            // The root is moved off the origin, so the zero position checked below shows that the
            // material effect is not placed on the root.
            root.position = new Vector3(5, 5, 5);

            glow.OnActivate(controller, root);

            Assert.True(glow.gameObject.activeSelf);
            Assert.Equal(new[] { glow }, mats.active);
            Assert.Equal(Vector3.zero, glow.transform.position);
            // 0.9 s is short of the 1 s life time. The further 0.2 s brings the total to 1.1 s,
            // past it, so the effect is hidden and leaves the manager's list.
            Host.Run(0.9f, 0.1f);
            Assert.True(glow.gameObject.activeSelf);
            Host.Run(0.2f, 0.1f);
            Assert.False(glow.gameObject.activeSelf);
            Assert.Empty(mats.active);
            Assert.Empty(Host.Exceptions);
        }
    }
}
