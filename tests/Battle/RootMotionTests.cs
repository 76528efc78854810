/*
 * Covers three root-motion pieces. RootAnimation on a model passes each animator move to the
 * ARootMotionReceiver above it. SetMoveSpeed eases the animator's MoveSpeed with a Monster-tagged
 * object ahead, and TestRunRootMotion pushes its CharacterController while F is held. Time and
 * keys are driven through Host, and each test ends by checking that the host saw no exceptions.
 */
using System;
using System.Collections.Generic;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    public class RootMotionTests : IDisposable
    {
        /// <summary>
        /// Records the animator and every forward vector it is handed, for the tests to inspect.
        /// </summary>
        class Mover : ARootMotionReceiver
        {
            public readonly List<Vector3> moves = new List<Vector3>();
            public Animator from;
            public override void OnAnimatorMove_(Animator animator, Vector3 forward) { from = animator; moves.Add(forward); }
        }

        public RootMotionTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        static float MoveSpeed(Animator a)
        {
            // MoveSpeed is read from the animator's private floats dictionary.
            return ((Dictionary<string, float>)Rig.Get(a, "floats"))["MoveSpeed"];
        }

        [Fact]
        public void A_model_registers_with_the_receiver_above_it_once_parented_and_forwards_each_animator_move()
        {
            var mover = new GameObject("Character").AddComponent<Mover>();
            var model = new GameObject("Model");
            var animator = model.AddComponent<Animator>();
            model.AddComponent<RootAnimation>();
            // A 90 degree turn about Y makes the model's forward point along world +X, the
            // Vector3.right expected for the first move.
            model.transform.rotation = Quaternion.Euler(0, 90, 0);
            // Stepping before parenting shows that no move reaches a receiver that is not yet
            // above the model.
            Host.Step(0.02f);
            Assert.Empty(mover.moves);

            model.transform.parent = mover.transform;
            Host.Run(0.06f, 0.02f);

            Assert.Same(animator, mover.from);
            Assert.NotEmpty(mover.moves);
            Assert.True(Vector3.Distance(Vector3.right, mover.moves[0]) < 1e-4f);
            // Disabling forgets the receivers until the link is made again.
            model.SetActive(false);
            model.SetActive(true);
            // Counting starts after re-enabling. Exactly one more move after one step means the
            // link is back and not doubled.
            int n = mover.moves.Count;
            Host.Step(0.02f);
            Assert.Equal(n + 1, mover.moves.Count);
            // A destroyed receiver gets no more moves.
            UnityEngine.Object.Destroy(mover);
            Host.Step(0.02f);
            Assert.Equal(n + 1, mover.moves.Count);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Walk_speed_eases_to_full_and_slows_with_the_monster_just_ahead()
        {
            var player = new GameObject("Player");
            var animator = player.AddComponent<Animator>();
            player.AddComponent<SetMoveSpeed>();
            // The player at the origin faces +Z, so both monster positions lie ahead. At 10 units
            // the speed settles at 1.2, and at about 3.04 units it settles at 0.7.
            var monster = new GameObject("Monster") { tag = "Monster" };
            monster.transform.position = new Vector3(0, 0, 10);
            player.SendMessage("SpeedUp", SendMessageOptions.RequireReceiver);

            Host.Run(2f, 0.02f);
            Assert.Equal(1.2f, MoveSpeed(animator), 2);

            monster.transform.position = new Vector3(0.5f, 0, 3);
            Host.Run(2f, 0.02f);
            Assert.Equal(0.7f, MoveSpeed(animator), 2);

            player.SendMessage("SpeedDown", SendMessageOptions.RequireReceiver);
            Host.Step(0.02f);
            Assert.Equal(0f, MoveSpeed(animator));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void The_test_rig_pushes_its_controller_forward_on_F_and_the_push_dies_out()
        {
            var rig = new GameObject("Rig");
            // The rig stays inactive until both private fields are set, so its start-up code sees
            // them.
            rig.SetActive(false);
            var animator = rig.AddComponent<Animator>();
            var controller = rig.AddComponent<CharacterController>();
            var test = rig.AddComponent<TestRunRootMotion>();
            Rig.Set(test, "_animator", animator);
            Rig.Set(test, "_characterCtrl", controller);
            test.forcePower = 10f;
            rig.SetActive(true);
            Host.Step(0.02f);
            Assert.Equal(Vector3.zero, rig.transform.position);

            // F is never released, so the unchanged position over the next 0.5 s shows the push
            // dying out while the key is still held.
            Host.SetKey(KeyCode.F, true);
            Host.Run(1f, 0.02f);

            Vector3 moved = rig.transform.position;
            Assert.True(moved.z > 0.05f && Math.Abs(moved.x) < 1e-4f && moved.y == 0f);
            Host.Run(0.5f, 0.02f);
            Assert.Equal(moved, rig.transform.position);
            Assert.Empty(Host.Exceptions);
        }
    }
}
