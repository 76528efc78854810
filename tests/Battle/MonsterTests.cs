/*
 * Exercises a monster AI made of several StateMachineBehaviour machines on one object. Build fills
 * a MonsterMachineMgr's private machine fields, pattern weights and observe table through Rig.
 * Send delivers messages to that monster, so Build must come first. The tests read each machine's
 * current state and parameters to check round flow, weighted draws, switches on the target's
 * actions, super and immune modes, tag in and out, table-driven ranges, and sound and skill
 * forwarding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StateMachine;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    public class MonsterTests : IDisposable
    {
        /// <summary>
        /// Reads a parameter from the machine's private parameters dictionary. A name never set
        /// gives null, since TryGetValue leaves v at its default.
        /// </summary>
        static object P(StateMachineBehaviour m, string name)
        {
            object v;
            ((Dictionary<string, object>)Rig.Get(m, "parameters")).TryGetValue(name, out v);
            return v;
        }
        static string S(StateMachineBehaviour m) { return m.currentState.name; }

        /// <summary>A machine whose first state is the default; "A>B@E" adds a transition from A to B on event E.</summary>
        static StateMachineBehaviour Machine(GameObject go, params string[] states)
        {
            var m = go.AddComponent<StateMachineBehaviour>();
            // States are added before transitions so that Find can locate each source. A
            // transition naming an unknown state makes Find return null and throws.
            foreach (var s in states.Where(x => !x.Contains(">")))
                m.executingStateMachine.states.Add(new State { name = s, isDefaultState = s == states[0] });
            foreach (var t in states.Where(x => x.Contains(">")))
            {
                // "Start>End@GameEnd" splits into Start, End and GameEnd, which are the source,
                // the target and the event.
                var p = t.Split('>', '@');
                m.executingStateMachine.states.Find(x => x.name == p[0]).transitions.Add(new Transition { toState = p[1], eventName = p[2] });
            }
            return m;
        }

        GameObject monster;
        /// <summary>
        /// Build sets these fields. guard and extra stay null unless Build is called with true.
        /// </summary>
        StateMachineBehaviour control, tagEvent, tagControl, observe, guard, wander, shortA, longA, extra;
        /// <summary>
        /// The weights 20, 50 and 30 add up to 100, so 2000 draws should give about 400, 1000 and
        /// 600, the centres of the ranges asserted below.
        /// </summary>
        readonly MonsterPatternRatio ratio = new MonsterPatternRatio { wanderRatio = 20, shortRatio = 50, longRatio = 30 };
        readonly ObserveRatio observeRatio = new ObserveRatio();

        public MonsterTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Each call makes a new monster and new machines and replaces the fields. The ratio
        /// objects are shared, so changes to them carry into the next Build.
        /// </summary>
        void Build(bool withGuardAndExtra)
        {
            monster = new GameObject("Monster");
            monster.AddComponent<MonsterCharacterAttribute>();
            var mgr = monster.AddComponent<MonsterMachineMgr>();
            control = Machine(monster, "Idle", "Initialize", "Intro", "Start", "End", "Switch", "Start>End@GameEnd", "Start>Switch@SwitchPattern");
            tagEvent = Machine(monster, "Idle", "Tag In", "Tag Out");
            tagControl = Machine(monster, "Idle", "Start", "Initialize");
            observe = Machine(monster, "Idle", "Start", "Tag Out");
            wander = Machine(monster, "Idle", "Start", "Initialize");
            shortA = Machine(monster, "Idle", "Start");
            longA = Machine(monster, "Idle", "Start");
            // The field names and the machines are paired by index, so both arrays must keep the
            // same order.
            var fields = new[] { "controlState", "tagEventState", "tagControlState", "observeState", "wanderState", "shortAttackState", "longAttackState" };
            var machines = new[] { control, tagEvent, tagControl, observe, wander, shortA, longA };
            for (int i = 0; i < fields.Length; i++) Rig.Set(mgr, fields[i], machines[i]);
            if (withGuardAndExtra)
            {
                Rig.Set(mgr, "guardState", guard = Machine(monster, "Idle", "Start"));
                Rig.Set(mgr, "extraState", extra = Machine(monster, "Idle", "Start"));
            }
            Rig.Set(mgr, "patternValue", ratio);
            Rig.Set(mgr, "observeValue", observeRatio);
            // One step lets the new components start before any message is sent.
            Host.Step(0.02f);
        }

        /// <summary>
        /// Sends with no argument when v is null, so a null value can never be passed as an
        /// argument.
        /// </summary>
        void Send(string msg, object v = null) { if (v == null) monster.SendMessage(msg, SendMessageOptions.RequireReceiver); else monster.SendMessage(msg, v, SendMessageOptions.RequireReceiver); }

        [Fact]
        public void The_round_messages_move_the_control_machine_and_a_pattern_is_drawn_by_weight()
        {
            var receiver = new GameObject("Receiver").AddComponent<PVPPlayerReceiver>();
            Build(false);
            receiver.SetReceiveObj(monster);
            // Round calls made on the receiver reach the monster set just above.
            receiver.OnInitialize();

            Assert.Equal(4, P(control, "PatternLevel"));
            Assert.Equal("Idle", S(control));
            Assert.Equal("Initialize", S(wander));
            Assert.Equal("Initialize", S(tagControl));
            Assert.Equal(6f, P(longA, "AttackRange")); Assert.Equal(8f, P(longA, "LimitRange"));
            Assert.Equal(true, P(control, "TargetObserve"));
            receiver.OnIntro();
            Assert.Equal("Intro", S(control));
            receiver.OnStart();
            Assert.Equal("Start", S(control));
            Assert.Equal("Idle", S(wander));

            var player = new GameObject("Player");
            Send("SetTargetObject", player);
            Assert.Same(player, P(shortA, "Target"));
            Send("OnPattern");
            int type = (int)P(control, "PatternType");
            // PatternType 1, 2 and 3 index wander, short and long attack, so only the drawn
            // machine is expected in Start.
            Assert.Equal("Start", S(new[] { wander, shortA, longA }[type - 1]));

            Send("GameEnd", 2);
            Assert.Equal("End", S(control));
            Assert.Equal(2, P(control, "GameEnd"));
            // Observe is forced into Start so that OnEnd's return to Idle can be seen.
            observe.SetState("Start");
            receiver.OnEnd();
            Assert.Null(P(shortA, "Target"));
            Assert.Equal("Idle", S(observe));
            Assert.Equal("Idle", S(new[] { wander, shortA, longA }[type - 1]));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Draws_follow_the_weights_and_all_zero_weights_only_log_a_failure()
        {
            Build(false);
            Send("Initialize");
            var tally = new int[4];
            // The tally is indexed by PatternType, so slot 0 stays unused.
            for (int i = 0; i < 2000; i++) { Send("OnPattern"); tally[(int)P(control, "PatternType")]++; }
            Assert.InRange(tally[1], 330, 470); Assert.InRange(tally[2], 920, 1080); Assert.InRange(tally[3], 530, 670);

            // ratio is the object Build hands to the manager, so zeroing it and building again
            // gives a monster whose weights are all 0.
            ratio.wanderRatio = ratio.shortRatio = ratio.longRatio = 0;
            Build(false);
            Send("Initialize");
            Send("OnPattern");
            Assert.Contains(Host.Log, l => l.Contains("LottoPattern Fail"));
            Assert.All(new[] { wander, shortA, longA }, m => Assert.NotEqual("Start", S(m)));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void The_target_s_attack_guard_and_gesture_switch_the_pattern_once_per_set_and_the_modes_block_draws()
        {
            // An attack by the target is set to always answer with guard, and a guard by the
            // target with extra.
            observeRatio.attack.guardRatio = 100; observeRatio.attack.extraRatio = 0; observeRatio.guard.extraRatio = 100;
            Build(true);
            Send("Initialize");
            Send("OnStart");
            var player = new GameObject("Player");
            player.transform.position = new Vector3(0, 0, 2);
            Send("SetTargetObject", player);

            Send("TargetStateChange", (int)InPlayStatus.CharStatus.Attack);
            // Guard is patternLevel + 1 (wander, extra, short, long: 5 + 1).
            Assert.Equal(6, P(control, "SwitchPattern"));
            Assert.Equal("Switch", S(control));
            Assert.Equal(true, P(guard, "SwitchFlag"));
            // Clearing SwitchPattern by hand and then sending a guard shows there is no second
            // switch within the same set.
            control.SetParameter("SwitchPattern", null);
            Send("TargetStateChange", (int)InPlayStatus.CharStatus.Guard);
            Assert.Null(P(control, "SwitchPattern"));

            // OnStart begins a new set, so the target's guard now switches the pattern, here to 5.
            Send("OnStart");
            Send("TargetStateChange", (int)InPlayStatus.CharStatus.Guard);
            Assert.Equal(5, P(control, "SwitchPattern"));
            Send("OnStart");
            // With the target moved from 2 to 4 units away, neither its attack nor its gesture
            // switches the pattern. The gesture still sets Gesture on the guard machine.
            player.transform.position = new Vector3(0, 0, 4);
            control.SetParameter("SwitchPattern", null);
            Send("TargetStateChange", (int)InPlayStatus.CharStatus.Attack);
            Send("TargetStateChange", (int)InPlayStatus.CharStatus.Gesture);
            Assert.Null(P(control, "SwitchPattern"));
            Assert.Equal(true, P(guard, "Gesture"));

            // Super mode leaves SuperMode set after the draws. Immune mode then blocks OnPattern
            // 1, which starts wander only once OffImmune has been sent.
            Send("OnSuperMode");
            Send("OnPattern");
            Send("OnPattern", 1);
            Assert.Equal(true, P(control, "SuperMode"));
            Send("OffSuperMode"); Send("OnImmune");
            Send("OnPattern", 1);
            Assert.All(new[] { wander, extra, shortA, longA }, m => Assert.Equal("Idle", S(m)));
            Send("OffImmune");
            Send("OnPattern", 1);
            Assert.Equal("Start", S(wander));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Tag_info_sets_the_tag_type_and_tag_in_and_out_move_the_tag_machines()
        {
            Build(false);
            Send("Initialize");
            // Each row holds the four values sent with SetTagInfo and, in last place, the TagType
            // expected from them.
            foreach (var c in new[] { new[] { 10, 50, 0, 0, 1 }, new[] { 0, 0, 5, 9, 2 }, new[] { 10, 50, 5, 9, 3 }, new[] { 10, 0, 5, 9, 0 } })
            {
                Send("SetTagInfo", c.Take(4).ToArray());
                Assert.Equal(c[4], P(tagControl, "TagType"));
            }
            // MaxTime matches the fourth value, which is 9 in each of the last three rows.
            Assert.Equal(9, P(tagControl, "MaxTime"));

            // RunTagIn starts tag control and observe. OnTagIn and RunTagOut move the tag event
            // machine, while OnTagOut only raises a flag on the control machine.
            Send("RunTagIn");
            Assert.Equal("Start", S(tagControl)); Assert.Equal("Start", S(observe));
            Send("OnTagIn");
            Assert.Equal("Tag In", S(tagEvent));
            Send("OnTagOut");
            Assert.Equal(true, P(control, "OnTagOut"));
            Send("RunTagOut");
            Assert.Equal("Tag Out", S(tagEvent)); Assert.Equal("Tag Out", S(observe));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void The_base_info_from_the_tables_sets_the_controller_radius_at_most_0_8_and_every_machine_s_base_range()
        {
            // This test reads its tables from the Resources folder beside the binaries.
            Host.ResourcesPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            var root = new GameObject("Orc");
            var body = root.AddComponent<CharacterController>();
            var ai = new GameObject("AI");
            ai.transform.parent = root.transform;
            // Both machines and MonsterMainControl sit on the AI child, while the
            // CharacterController whose radius is set is on the parent.
            var machines = new[] { Machine(ai, "Idle"), Machine(ai, "Idle") };
            var main = ai.AddComponent<MonsterMainControl>();

            // Initialize is called on the same control in both its string and uint forms, and the
            // second call must overwrite the radius and ranges the first one set.
            main.Initialize("M002");
            Assert.Equal(0.8f, body.radius);
            Assert.All(machines, m => Assert.Equal(2.5f, P(m, "BaseRange")));
            main.Initialize(1u);
            Assert.Equal(0.5f, body.radius);
            Assert.Equal(1.6f, P(machines[1], "BaseRange"));
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void Animation_sound_events_reach_the_sound_controller_s_sources_and_skill_flags_reach_the_machines()
        {
            var sound = new GameObject("Sound");
            // The three sources are in order, and the expected clips show FX, voice and FX2 sounds
            // going to the first, second and third.
            var sources = new[] { sound.AddComponent<AudioSource>(), sound.AddComponent<AudioSource>(), sound.AddComponent<AudioSource>() };
            sound.AddComponent<MonsterSoundController>();
            var model = new GameObject("Model");
            model.AddComponent<Animator>();
            var m = Machine(model, "Idle");
            Rig.Set(model.AddComponent<MonsterProvider>(), "soundEffect", sound);
            // One step lets MonsterProvider start before any event is sent.
            Host.Step(0.02f);
            AudioClip swing = new AudioClip(), roar = new AudioClip(), clang = new AudioClip();

            model.SendMessage("OnFXSound", swing, SendMessageOptions.RequireReceiver);
            model.SendMessage("OnVoiceSound", roar, SendMessageOptions.RequireReceiver);
            model.SendMessage("OnFX2Sound", clang, SendMessageOptions.RequireReceiver);
            Assert.Equal(new[] { swing, roar, clang }, sources.Select(s => s.clip));

            model.SendMessage("AutoSkill", SendMessageOptions.RequireReceiver);
            Assert.Equal(true, P(m, "AutoSkill"));
            model.SendMessage("NonAutoSkill", SendMessageOptions.RequireReceiver);
            Assert.Equal(false, P(m, "AutoSkill"));
            Assert.Empty(Host.Exceptions);
        }
    }
}
