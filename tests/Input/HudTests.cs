/*
 * Checks the HUD subscribers that read battle values from the store and drive UI objects. These
 * cover the command notices, spin guides and button tween; the rage heartbeat with its emoticons
 * and berserk buttons; the spin-charge displays; and the attack sign, chat emoticon and combo
 * name. Each test registers values under Store/Battle, hidden sprites under Hud, and subscribers
 * pointing at them, then runs one frame. It then sets fields and calls OnRefresh to push the new
 * values to the subscribers.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests.InputHud
{
    public class HudTests : IDisposable
    {
        /// <summary>
        /// Replaces the joystick command mapper and records the guide index: -2 before any call,
        /// the command index on start, and -1 on stop.
        /// </summary>
        class GuideSpy : AUIJoystickCommMapper
        {
            public int guide = -2;
            public override void OnActivate() { }
            public override void OnDeactivate() { }
            public override void OnStartGuide(int comm_index) { guide = comm_index; }
            public override void OnStopGuide() { guide = -1; }
            protected override void OnUpdate() { }
        }

        public HudTests()
        {
            Host.Reset();
            Rig.Add<StoreManager>("Store");
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Creates a UISprite at the path and deactivates it, so a later activeSelf of true shows
        /// that a subscriber turned it on.
        /// </summary>
        static GameObject Hidden(string path)
        {
            var go = Rig.Add<UISprite>(path).gameObject;
            go.SetActive(false);
            return go;
        }

        [Fact]
        public void TheControlValueShowsTheCommandItsGuideAndTheButtonTween()
        {
            var ctrl = Rig.Add<ControlBtnValue>("Store/Battle/Ctrl");
            var btnTween = Rig.Add<TweenScale>("Hud/Btn", "enabled", false);
            var tweens = Rig.Add<ControlTweens>("Hud/Btn", "tweens", new UITweener[] { btnTween });
            var spy = Rig.Add<GuideSpy>("Hud/Stick");
            Rig.Add<ControlBtnSubs>("Hud/Ctrl", "path", "Battle.Ctrl", "attackBtnRootTweens", tweens, "commMapper", spy);
            GameObject weakL = Hidden("Hud/Notice/WeakL"), strongL = Hidden("Hud/Notice/StrongL"), strongR = Hidden("Hud/Notice/StrongR");
            Rig.Add<ControlNoticeSubs>("Hud/Notice", "value", ctrl, "WeakAttack_L", weakL, "StrongAttack_L", strongL, "StrongAttack_R", strongR);
            GameObject g0 = Hidden("Hud/Guide/G0"), g1 = Hidden("Hud/Guide/G1"), charge = Hidden("Hud/Guide/Charge");
            Rig.Add<NextSpinCommandSubs>("Hud/Guide", "value", ctrl, "commandGuideList", new[] { g0, g1 }, "spinChargeGuide", charge);
            Rig.Frames(1);

            // B_N shows only the left strong notice. SpinComm_1 with the cancel command on shows
            // G1, starts the mapper's guide at 1 and plays the button tween forward.
            ctrl.CurrCommand_ = CommandType.B_N;
            ctrl.NextSpinCommand_ = CommandType.SpinComm_1;
            ctrl.IsCancelCommandOn_ = true;
            ctrl.OnRefresh();
            Assert.True(strongL.activeSelf && !strongR.activeSelf && !weakL.activeSelf);
            Assert.True(g1.activeSelf && !g0.activeSelf);
            Assert.Equal(1, spy.guide);
            Assert.True(tweens.IsForwardPlaying);
            ctrl.NextSpinCommand_ = CommandType.SpinComm_0;
            ctrl.OnRefresh();
            Assert.True(g0.activeSelf && !g1.activeSelf);

            // B_B shows both strong notices. With the command canceled and the cancel command off,
            // G1 hides, the guide stops at -1 and the tween no longer plays forward.
            ctrl.CurrCommand_ = CommandType.B_B;
            ctrl.IsCanceled_ = true;
            ctrl.IsCancelCommandOn_ = false;
            ctrl.OnRefresh();
            Assert.True(strongL.activeSelf && strongR.activeSelf);
            Assert.False(g1.activeSelf);
            Assert.Equal(-1, spy.guide);
            Assert.False(tweens.IsForwardPlaying);

            // SpinCommCharged with the cancel command on shows the separate charge guide.
            ctrl.NextSpinCommand_ = CommandType.SpinCommCharged;
            ctrl.IsCancelCommandOn_ = true;
            ctrl.OnRefresh();
            Assert.True(charge.activeSelf);
            Assert.Equal(-1, spy.guide);   // the charged spin has no guide
        }

        [Fact]
        public void RageFillsTheHeartbeatAndSwapsToBerserk()
        {
            var rage = Rig.Add<AttackRageValue>("Store/Battle/Rage");
            // The enemy's HasUltimate_ is -1, which is the no-ultimate case checked at the end of
            // this test.
            var enemyRage = Rig.Add<AttackRageValue>("Store/Battle/EnemyRage", "HasUltimate_", -1);
            var gauge = Rig.Add<UITexture>("Hud/Heart/Gauge");
            var heart = Rig.Add<BBUI_HearBeat>("Hud/Heart", "gauge", gauge);
            var enemyGauge = Rig.Add<UITexture>("Hud/EnemyHeart/Gauge");
            var enemyHeart = Rig.Add<BBUI_HearBeat>("Hud/EnemyHeart", "gauge", enemyGauge);
            var emo = new[] { Hidden("Hud/Emo/1"), Hidden("Hud/Emo/2"), Hidden("Hud/Emo/3"), Hidden("Hud/Emo/B"), Hidden("Hud/Emo/E1") };
            Rig.Add<MsgImoticonManager>("Hud/Msg", "imoticons", emo);
            GameObject normal = Rig.Add<UISprite>("Hud/Normal").gameObject, berserk = Hidden("Hud/Berserk");
            GameObject enemyNormal = Rig.Add<UISprite>("Hud/EnemyNormal").gameObject;
            Rig.Add<RageOwnerSubs>("Hud/Rage", "value", rage, "controlMsgImoticon", true, "heartBeat", heart, "normalModeAttackBtn", normal, "berserkModeAttackBtn", berserk);
            Rig.Add<RageEnemySubs>("Hud/EnemyRage", "value", enemyRage, "controlMsgImoticon", true, "heartBeat", enemyHeart, "normalModeAttackBtn", enemyNormal);
            Rig.Frames(1);

            // Ratio 0.5 fills the heartbeat gauge to 0.5 and shows emoticon 2, at index 1. Ratio 1
            // swaps it for the B emoticon at index 3.
            rage.CurrRatio_ = 0.5f;
            rage.OnRefresh();
            Assert.Equal(0.5f, gauge.fillAmount);
            Assert.True(emo[1].activeSelf);
            rage.CurrRatio_ = 1f;
            rage.OnRefresh();
            Assert.True(emo[3].activeSelf && !emo[1].activeSelf);
            Assert.True(normal.activeSelf);   // the buttons swap a frame later
            Rig.Frames(1);
            Assert.True(berserk.activeSelf && !normal.activeSelf);
            // Dropping to 0.2 restores the normal button in the same refresh, without waiting a
            // frame.
            rage.CurrRatio_ = 0.2f;
            rage.OnRefresh();
            Assert.True(normal.activeSelf && !berserk.activeSelf);

            // No ultimate: the enemy keeps its buttons at full rage; its warning starts at 0.2 and below.
            enemyRage.CurrRatio_ = 0.1f;
            // Index 4 is the E1 warning. At ratio 1 the enemy gauge fills to 1.
            enemyRage.OnRefresh();
            Assert.True(emo[4].activeSelf);
            enemyRage.CurrRatio_ = 1f;
            enemyRage.OnRefresh();
            Rig.Frames(1);
            Assert.Equal(1f, enemyGauge.fillAmount);
            Assert.True(enemyNormal.activeSelf);
        }

        [Fact]
        public void SpinChargeShowsOnTheHeartbeatAndTheEnemysCount()
        {
            var spin = Rig.Add<SpinChargerValue>("Store/Battle/Spin");
            var enemySpin = Rig.Add<SpinChargerValue>("Store/Battle/EnemySpin");
            var gauge = Rig.Add<UITexture>("Hud/Heart/Gauge");
            GameObject heartMax = Hidden("Hud/Heart/Max");
            // The visible root is the gauge's own object, so hiding it hides the gauge, while the
            // max effect is a separate object.
            var heart = Rig.Add<BBUI_HearBeat>("Hud/Heart", "gauge", gauge, "visibleRoot", gauge.gameObject, "maxEff", heartMax);
            Rig.Add<SpinChargerOwnerSubs>("Hud/Spin", "value", spin, "heart_beat", heart);
            var label = Rig.Add<UILabel>("Hud/EnemySpin/Label");
            GameObject enemyMax = Hidden("Hud/EnemySpin/Max");
            Rig.Add<SpinChargerEnemySubs>("Hud/EnemySpin", "value", enemySpin, "testLabel", label, "maxEff", enemyMax);
            Rig.Frames(1);

            spin.IsCharging_ = true;
            // Ninety degrees charged shows as a fill of 0.25, a quarter of 360.
            spin.AngleCharged_ = 90f;
            spin.OnRefresh();
            Assert.True(gauge.gameObject.activeSelf);
            Assert.Equal(0.25f, gauge.fillAmount);
            spin.IsCharging_ = false;
            // At max charge the gauge root hides and the heartbeat's max effect shows.
            spin.IsMaxCharged_ = true;
            spin.OnRefresh();
            Assert.True(heartMax.activeSelf && !gauge.gameObject.activeSelf);

            enemySpin.IsCharging_ = true;
            enemySpin.AngleCharged_ = 200f;
            enemySpin.OnRefresh();
            // After two seconds of updates the enemy's label holds an integer near the charged
            // 200.
            Host.Run(2f, Rig.Dt);
            Assert.InRange(int.Parse(label.text), 190, 200);
            enemySpin.IsCharging_ = false;
            enemySpin.IsMaxCharged_ = true;
            enemySpin.OnRefresh();
            // At max charge the label reads Done and the enemy's max effect shows.
            Assert.Equal("Done", label.text);
            Assert.True(enemyMax.activeSelf);
        }

        [Fact]
        public void SignChatAndComboName()
        {
            var sign = Rig.Add<AttackSignValue>("Store/Battle/Sign");
            var chat = Rig.Add<ChatValue>("Store/Battle/Chat");
            var combo = Rig.Add<CommandInfoValue>("Store/Battle/Combo");
            GameObject crash = Hidden("Hud/Sign/Crash");
            Rig.Add<AttackSignSubs>("Hud/Sign", "value", sign, "specialObj", crash);
            GameObject smile = Hidden("Hud/Chat/Emo/Smile"), angry = Hidden("Hud/Chat/Emo/Angry");
            Rig.Add<ChatSubs>("Hud/Chat", "value", chat, "imoticonRoot", Rig.Go("Hud/Chat/Emo").transform);
            Rig.Add<UILabel>("Hud/Combo/Label");
            var name = Rig.Add<UILocalize>("Hud/Combo/Label");
            Rig.Add<CommandInfoSubs>("Hud/Combo", "value", combo, "commandComplteObj", name.gameObject, "commandComplteLabel", name);
            Rig.Frames(1);

            // With the default option the crash object stays hidden; the Crash option shows it.
            sign.OnRefresh();
            Assert.False(crash.activeSelf);
            sign.opt_ = AttackSignValue.Option.Crash;
            sign.OnRefresh();
            Assert.True(crash.activeSelf);

            // The emoticons are the children of Hud/Chat/Emo. Id 1 and then id 2 leaves Angry
            // shown and Smile hidden. Id 9, past both children, leaves Angry as it was.
            chat.ChatId_ = 1;
            chat.OnRefresh();
            chat.ChatId_ = 2;
            chat.OnRefresh();
            Assert.True(angry.activeSelf && !smile.activeSelf);
            chat.ChatId_ = 9;
            chat.OnRefresh();
            Assert.True(angry.activeSelf);

            // OnCommComplete writes the command name into the label's localize key and shows the
            // label. Closing the combo name and then refreshing hides it.
            combo.OnCommComplete("B_B");
            Assert.Equal("B_B", name.key);
            Assert.True(name.gameObject.activeSelf);
            combo.OnComboNameClosed();
            combo.OnRefresh(true);
            Assert.False(name.gameObject.activeSelf);
        }
    }
}
