/*
 * Runs the example battle scene and taps the gauge at chosen frames. It checks the charge each
 * timing window gives, the berserk look that follows rage, the shake on a miss, and the expiry
 * path. The constructor adds the character and target wiring through the scene script, caches the
 * gauge's parts and runs one frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.InputHud
{
    public class GaugeTests : IDisposable
    {
        readonly InputManager input;
        readonly AttackRageValue rage;
        readonly ControlTweens tweens;
        readonly GuageHandler gauge;
        readonly GameObject normal, berserk, perfect, good, balance;
        readonly Transform shaker;

        // example/'s battle scene with the player's character spawned into it, as README runs it. The
        // gauge's window centre is 60/90: perfect 0.617-0.717, good 0.517-0.817. The marker goes from 0
        // to 1 in a second.
        public GaugeTests()
        {
            Host.Reset();
            Program.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "battle.txt"));
            Program.Run("add Player CharacterAttribute _perfectRatio=0.1 _goodRatio=0.3");
            Program.Run("add Player ACharacterManager");
            Program.Run("set Battle/Targets ATargetManager PlayerRoot @Player");
            input = Rig.Go("Battle/Input").GetComponent<InputManager>();
            rage = Rig.Go("Store/Battle/Rage").GetComponent<AttackRageValue>();
            tweens = Rig.Go("UI/Gauge").GetComponent<ControlTweens>();
            gauge = Rig.Go("UI/Gauge").GetComponent<GuageHandler>();
            normal = Rig.Go("UI/Gauge/Normal"); berserk = Rig.Go("UI/Gauge/Berserk");
            perfect = Rig.Go("UI/Gauge/Perfect"); good = Rig.Go("UI/Gauge/Good");
            balance = Rig.Go("UI/Gauge/Balance");
            shaker = Rig.Go("UI/Gauge/Shaker").transform;
            Rig.Frames(1);
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Restarts the marker from 0, lets the given number of frames pass and then taps, so the
        /// frame count decides where in the gauge the tap lands.
        /// </summary>
        void TapAfter(int frames)
        {
            tweens.DoTween(true, 0f);
            Rig.Frames(frames);
            gauge.OnClick();
        }

        [Fact]
        public void ATapChargesByItsWindow()
        {
            perfect.SetActive(false);
            // Twenty frames lands in the perfect window for a charge of 100. Seventeen frames
            // lands in good for 50. Five frames misses, charges -1 and moves the shaker, which is
            // back at 0 half a second later.
            TapAfter(20);
            Assert.Equal(100, input.NormalGuageCharge);
            Assert.True(perfect.activeSelf);
            Assert.True(normal.activeSelf && !berserk.activeSelf);
            // Running past the marker's end stops the forward tween, and the balance object stays
            // hidden.
            Host.Run(1.1f, Rig.Dt);
            Assert.False(tweens.IsForwardPlaying);
            Assert.False(balance.activeSelf);

            good.SetActive(false);
            TapAfter(17);
            Assert.Equal(50, input.NormalGuageCharge);
            Assert.True(good.activeSelf);

            Host.Run(1.1f, Rig.Dt);
            TapAfter(5);
            Assert.Equal(-1, input.NormalGuageCharge);
            Rig.Frames(1);
            Assert.NotEqual(0f, shaker.localPosition.x);
            Host.Run(0.5f, Rig.Dt);
            Assert.Equal(0f, shaker.localPosition.x);
        }

        [Fact]
        public void BerserkLookFollowsRageAndExpiryChargesNothing()
        {
            // With rage at 1 the berserk look shows as soon as the tween starts. Dropping to 0.8
            // switches back to normal on the next frame.
            rage.CurrRatio_ = 1f;
            tweens.DoTween(true, 0f);
            Assert.True(berserk.activeSelf && !normal.activeSelf);
            rage.CurrRatio_ = 0.8f;
            Rig.Frames(1);
            Assert.True(normal.activeSelf && !berserk.activeSelf);
            rage.CurrRatio_ = 1f;
            Rig.Frames(1);
            Assert.True(berserk.activeSelf);

            // After expiry a tap charges 0.
            gauge.OnExpired();
            gauge.OnClick();
            Assert.Equal(0, input.NormalGuageCharge);
            Host.Run(0.2f, Rig.Dt);
            Assert.False(balance.activeSelf);
        }

        [Fact]
        public void WithoutADisplayerOnlyTheEndCharges()
        {
            // With no displayer, a tap at the perfect timing charges 0.
            Rig.Set(gauge, "displayer", null);
            TapAfter(20);
            Assert.Equal(0, input.NormalGuageCharge);
        }
    }
}
