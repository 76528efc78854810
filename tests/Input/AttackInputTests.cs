/*
 * Tests two touch inputs. AttackInput turns an attack button press into an attack request and,
 * once the button is held past the stop time, a charge. CutInput turns touch releases into
 * direction sectors kept in a queue of at most three.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests.InputHud
{
    public class AttackInputTests : IDisposable
    {
        public AttackInputTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        [Fact]
        public void HoldingTheAttackButtonAttacksThenCharges()
        {
            var state = Rig.Add<PlayerStateReceiver>("Player");
            var attack = Rig.Add<AttackInput>("Player", "_stopTime", 0.5f);
            Rig.Call(attack, "AttackButtonPress");
            Rig.Frames(1);
            Assert.True(state.AttackRequested);

            // _stopTime is 0.5 s. While the attack runs, holding the button sends no new request.
            // _isAttack is still false at 0.4 s and true by 0.6 s, once the hold passes the stop
            // time.
            attack.AttackStart();
            state.AttackRequested = false;
            Host.Run(0.4f, Rig.Dt);
            Assert.False(state.AttackRequested);   // not while an attack runs
            Assert.False((bool)Rig.Get(attack, "_isAttack"));
            Host.Run(0.2f, Rig.Dt);
            Assert.True((bool)Rig.Get(attack, "_isAttack"));

            // After the release, Combo10 sets only the combo request, not a new attack request.
            attack.AttackEnd();
            Rig.Call(attack, "AttackButtonRelease");
            Rig.Call(attack, "Combo10");
            Rig.Frames(1);
            Assert.False(state.AttackRequested);
            Assert.True(state.Combo10Requested);
        }

        [Fact]
        public void SwipesQueueTheirSectorsUpToThree()
        {
            var cut = Rig.Add<CutInput>("Swipe");
            Rig.Flick(new Vector2(600, 300), new Vector2(700, 400));   // the sector is of press minus release
            Assert.Equal(new[] { 5 }, cut.Values);
            Rig.Flick(new Vector2(600, 300), new Vector2(600, 100));   // a new touch starts a new queue
            Assert.Equal(new[] { 0 }, cut.Values);
            // These touches only end and no new one begins, so their sectors extend the current
            // queue, which finishes with three entries.
            foreach (var end in new[] { new Vector2(500, 300), new Vector2(600, 400), new Vector2(700, 300) })
            {
                Host.SetTouches(new Touch { position = end, phase = TouchPhase.Ended }); Host.Step(Rig.Dt);
            }
            Assert.Equal(new[] { 0, 2, 4 }, cut.Values);
            cut.OnClear();
            Assert.Empty(cut.AngleQueue);
        }
    }
}
