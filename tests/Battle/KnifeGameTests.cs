/*
 * Plays the knife mini-game through its UI. A ShapeKnifeManager gets a clock label, a rotating
 * hand and a hidden Movil object, and a ShapeBtnManager holds one times button. A result button,
 * result tween and result label are tagged with ShapeState values. Clicks and drags arrive by
 * SendMessage and time moves through Host.Run. One test follows a round from the times button to
 * the reward, the other the touch effects during a round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    public class KnifeGameTests : IDisposable
    {
        readonly ShapeKnifeManager knife;
        readonly UILabel clock, result;
        readonly TweenRotation hand;
        readonly TweenPosition resultBtnTween;
        readonly UIButton timesBtn;
        readonly GameObject timesBtnGo, resultBtnGo, movil;

        /// <summary>
        /// Adds T to a new inactive object, so fields can be filled through Rig before activation
        /// runs the component's start-up code.
        /// </summary>
        static T Inactive<T>(string name, out GameObject go) where T : Component
        {
            go = new GameObject(name);
            go.SetActive(false);
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Gives the button its ShapeState, times and idx through Rig.Add. A times of 3 shows on
        /// the clock as a three-second round.
        /// </summary>
        GameObject Button(string name, ShapeKnifeManager.ShapeState state, int times, int idx)
        {
            return Rig.Add<ShapeBtn>(new GameObject(name), "state_", state, "times_", times, "idx", idx).gameObject;
        }

        public KnifeGameTests()
        {
            Host.Reset();
            GameObject go;
            knife = Inactive<ShapeKnifeManager>("Knife", out go);
            clock = go.AddComponent<UILabel>();
            hand = new GameObject("Hand").AddComponent<TweenRotation>();
            movil = new GameObject("Movil");
            movil.SetActive(false);
            Rig.Set(knife, "labels_", clock); Rig.Set(knife, "tr_", hand); Rig.Set(knife, "movilGameObj", movil);
            // The test expects the reward from the second pair, 20 to 30, matching the times
            // button's idx of 1.
            Rig.Set(knife, "mins", new[] { 5, 20 }); Rig.Set(knife, "maxs", new[] { 8, 30 });
            knife.tweens_ = new List<ShapeTween>(); knife.s_labels_ = new List<ShapeLabel>();
            go.SetActive(true);

            var mgr = Inactive<ShapeBtnManager>("Buttons", out go);
            timesBtnGo = Button("Times3", ShapeKnifeManager.ShapeState.TimesBtn, 3, 1);
            timesBtn = timesBtnGo.AddComponent<UIButton>();
            Rig.Set(mgr, "btns_", new[] { timesBtn });
            go.SetActive(true);
            resultBtnGo = Button("Result", ShapeKnifeManager.ShapeState.ResultBtn, 0, 0);

            var tw = new GameObject("ResultBtnTween");
            resultBtnTween = tw.AddComponent<TweenPosition>();
            resultBtnTween.to = new Vector3(0, 100, 0);
            // The tween starts disabled and stays put until the end of the round moves it to its
            // target of (0, 100, 0).
            resultBtnTween.enabled = false;
            tw.AddComponent<ShapeTween>().state_ = ShapeKnifeManager.ShapeState.ResultBtn;
            var lb = new GameObject("ResultCnt");
            result = lb.AddComponent<UILabel>();
            lb.AddComponent<ShapeLabel>().state_ = ShapeKnifeManager.ShapeState.ResultCnt;
            // One 0.02 s step lets the new components start before any test sends a message.
            Host.Step(0.02f);
        }

        public void Dispose() { Host.Reset(); }

        [Fact]
        public void A_round_counts_down_turns_the_clock_hand_shows_the_result_button_at_zero_and_then_a_reward_in_range()
        {
            timesBtnGo.SendMessage("OnClick", SendMessageOptions.RequireReceiver);

            Assert.Equal("Time : 00:03", clock.text);
            Assert.True(knife.isTouch);
            Assert.False(timesBtn.isEnabled);
            // The hand turns -90 per second: -90 after one second and -270 at zero after three.
            Host.Run(1.01f, 0.02f);
            Assert.Equal("Time : 00:02", clock.text);
            Assert.Equal(-90f, hand.to.z);
            Host.Run(2f, 0.02f);
            Assert.Equal("Time : 00:00", clock.text);
            Assert.False(clock.enabled);
            Assert.False(knife.isTouch);
            Assert.Equal(-270f, hand.to.z);
            Host.Run(1.1f, 0.02f);
            Assert.Equal(new Vector3(0, 100, 0), resultBtnTween.transform.localPosition);

            resultBtnGo.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
            Assert.True(movil.activeSelf);
            // The reward appears between 3.4 s and 3.6 s after the result click, and the label
            // stays empty before that.
            Host.Run(3.4f, 0.02f);
            Assert.Equal("", result.text);
            Host.Run(0.2f, 0.02f);
            int n = int.Parse(result.text.Substring(2));
            Assert.StartsWith("+ ", result.text);
            Assert.InRange(n, 20, 30);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Taps_and_every_eleventh_wide_drag_spawn_an_effect_during_a_round_and_a_vertical_drag_turns_the_target()
        {
            GameObject go;
            var touch = Inactive<TouchInput>("Board", out go);
            go.transform.parent = new GameObject("Panel").transform;
            var target = new GameObject("Knife3D").transform;
            Rig.Set(touch, "go_", new[] { new GameObject("Hit"), new GameObject("BigHit") });
            Rig.Set(touch, "target", target);
            go.SetActive(true);
            // Instantiate adds (Clone) to the names of copies, so both Hit and BigHit copies are
            // counted.
            Func<int> spawned = () => Host.Objects.Count(o => o.name.Contains("Hit(Clone)"));

            // Before the times button starts a round, a tap spawns nothing.
            go.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
            Assert.Equal(0, spawned());

            timesBtnGo.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
            UICamera.lastWorldPosition = new Vector3(1, 2, 0);
            go.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
            var first = Host.Objects.Last();
            Assert.Equal(1, spawned());
            Assert.Same(go.transform.parent, first.transform.parent);
            Assert.Equal(new Vector3(1, 2, 0), first.transform.position);

            // Ten alternating ±40 horizontal drags spawn nothing. The 31 drag after the vertical
            // one is the eleventh wide drag and spawns the second effect.
            for (int i = 0; i < 10; i++) go.SendMessage("OnDrag", new Vector2(i % 2 == 0 ? 40 : -40, 0), SendMessageOptions.RequireReceiver);
            Assert.Equal(1, spawned());
            // The vertical 180 drag is what turns the target's forward to straight down.
            go.SendMessage("OnDrag", new Vector2(0, 180), SendMessageOptions.RequireReceiver);
            go.SendMessage("OnDrag", new Vector2(31, 0), SendMessageOptions.RequireReceiver);
            Assert.Equal(2, spawned());
            // The drags leave the current touch with no click notification, so its release would
            // not count as a tap.
            Assert.Equal(UICamera.ClickNotification.None, UICamera.currentTouch.clickNotification);
            Assert.True(Vector3.Distance(target.forward, new Vector3(0, -1, 0)) < 1e-3f);
            Assert.Empty(Host.Exceptions);
        }
    }
}
