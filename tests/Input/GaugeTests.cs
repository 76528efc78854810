using System;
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

        static GameObject Widget(string path) { return Rig.Add<UISprite>(path).gameObject; }

        // The gauge's window centre is 60/90: perfect 0.617-0.717, good 0.517-0.817. The marker
        // goes from 0 to 1 in a second.
        public GaugeTests()
        {
            Host.Reset();
            input = Rig.Add<InputManager>("Battle/Input");
            Rig.Add<CharacterAttribute>("Player", "_perfectRatio", 0.1f, "_goodRatio", 0.3f);
            Rig.Add<ATargetManager>("Battle/Targets", "PlayerRoot", Rig.Add<ACharacterManager>("Player").gameObject);
            rage = Rig.Add<AttackRageValue>("Store/Rage", "CurrRatio_", 0.5f);
            var rageWrapper = Rig.Add<AttackRageWrapper>("Gauge/Rage", "value", rage);
            var ctrlWrapper = Rig.Add<ControlBtnWrapper>("Gauge/Ctrl", "value", Rig.Add<ControlBtnValue>("Store/Ctrl"));
            var marker = Rig.Add<TweenScale>("Gauge/Balance", "from", new Vector3(0, 1, 1), "to", Vector3.one, "style", UITweener.Style.PingPong, "enabled", false);
            balance = marker.gameObject;
            foreach (var p in new[] { "perfect/left", "perfect/right", "good/left", "good/right" }) Rig.Add<UITexture>("Gauge/Displayer/" + p);
            var displayer = Rig.Add<GuageDisplayer>("Gauge/Displayer", "perfect_root", Rig.Go("Gauge/Displayer/perfect").transform, "good_root", Rig.Go("Gauge/Displayer/good").transform);
            shaker = Rig.Add<BBShaker>("Gauge/Shaker").transform;
            normal = Widget("Gauge/Normal"); berserk = Widget("Gauge/Berserk");
            perfect = Widget("Gauge/Perfect"); good = Widget("Gauge/Good");
            tweens = Rig.Add<ControlTweens>("Gauge", "tweens", new UITweener[] { marker });
            gauge = Rig.Add<GuageHandler>("Gauge", "displayer", displayer, "rootTweens", tweens, "shaker", shaker.GetComponent<BBShaker>(),
                "balanceScale", balance.transform, "fillTex", Rig.Add<UITexture>("Gauge/Fill"), "rageWrapper", rageWrapper, "ctrlWrapper", ctrlWrapper,
                "normalState", normal, "berserkState", berserk, "PerfectEff", perfect, "GoodEff", good);
            Rig.Frames(1);
        }

        public void Dispose() { Host.Reset(); }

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
            TapAfter(20);
            Assert.Equal(100, input.NormalGuageCharge);
            Assert.True(perfect.activeSelf);
            Assert.True(normal.activeSelf && !berserk.activeSelf);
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
            rage.CurrRatio_ = 1f;
            tweens.DoTween(true, 0f);
            Assert.True(berserk.activeSelf && !normal.activeSelf);
            rage.CurrRatio_ = 0.8f;
            Rig.Frames(1);
            Assert.True(normal.activeSelf && !berserk.activeSelf);
            rage.CurrRatio_ = 1f;
            Rig.Frames(1);
            Assert.True(berserk.activeSelf);

            gauge.OnExpired();
            gauge.OnClick();
            Assert.Equal(0, input.NormalGuageCharge);
            Host.Run(0.2f, Rig.Dt);
            Assert.False(balance.activeSelf);
        }

        [Fact]
        public void WithoutADisplayerOnlyTheEndCharges()
        {
            Rig.Set(gauge, "displayer", null);
            TapAfter(20);
            Assert.Equal(0, input.NormalGuageCharge);
        }
    }
}
