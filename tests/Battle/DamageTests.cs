/*
 * Builds an attacker and a defender, each one object with CharacterAttribute stats, a Passive
 * handler and an ACharacterManager, and checks DamageCalculation.GetDamage against hand-traced
 * totals. Private stat fields are written through Rig.Set, while Fake serves the passive values
 * and the hit info from dictionaries as interfaces. The constructor sets a shared baseline, and
 * each test changes only what it is about.
 */
using System;
using System.Collections.Generic;
using BBPassiveCard;
using UnityEngine;
using Tests.InputHud;
using Xunit;

namespace Tests.Battle
{
    public class DamageTests : IDisposable
    {
        /// <summary>
        /// Each read of IpassiveState wraps the same state dictionary in a new Fake, so values a
        /// test writes after setup are seen by the next damage call.
        /// </summary>
        class Passive : APassiveHandler
        {
            public Dictionary<string, object> state = new Dictionary<string, object>();
            public override IPassiveState IpassiveState { get { return Fake<IPassiveState>.With(state); } }
        }
        static ACharacterManager Make(string name, out CharacterAttribute stats, out Passive passive)
        {
            var go = new GameObject(name);
            stats = go.AddComponent<CharacterAttribute>();
            passive = go.AddComponent<Passive>();
            return go.AddComponent<ACharacterManager>();
        }

        /// <summary>
        /// Any IHitInfo getter other than IsCounterHit and EHitPattern returns its type's default
        /// through Fake.
        /// </summary>
        static IHitInfo Hit(bool counter, HitPattern pattern)
        {
            return Fake<IHitInfo>.With(new Dictionary<string, object> { { "IsCounterHit", counter }, { "EHitPattern", pattern } });
        }

        readonly ACharacterManager a, d;
        readonly CharacterAttribute sa, sd;
        readonly Passive pa, pd;

        public DamageTests()
        {
            Host.Reset();
            a = Make("Attacker", out sa, out pa);
            d = Make("Defender", out sd, out pd);
            // Concentration 1 lifts the low end to the armoured top, so every draw is exact.
            Rig.Set(sa, "_standardDamage", "10/20"); Rig.Set(sa, "_criticalDamage", "6/6"); Rig.Set(sa, "_pierceDamage", "4~4");
            Rig.Set(sd, "_armor", 3f); Rig.Set(sd, "_pierceArmor", 9f);
            pa.state["Concentration"] = 1f; pa.state["StandardDamAdd"] = 2f; pa.state["CriDamAdd"] = 1f; pa.state["PierceDamAdd"] = 1f;
            pd.state["ArmorAdd"] = 2f; pd.state["TrueDeffRatio"] = 0.2f;
        }

        public void Dispose() { Host.Reset(); }

        [Fact]
        public void A_charged_counter_critical_hit_rolls_normal_and_pierce_damage_through_armour_and_passives()
        {
            pa.state["CriticalOccur"] = true;
            var info = new DamageCalcInfo { coef = 1f, chargedCoef = 2f, pierce_coef = 0.5f };

            // Hit(true, Normal) makes this a counter hit. Traced through the setup, normal damage
            // is (17 + 7) * 5 * 0.8 = 96 and pierce is 5 * 0.5 * 5 * 0.8 = 10.
            IDamageInfo dam = DamageCalculation.GetDamage(a, d, info, Hit(true, HitPattern.Normal));

            // armour 3+2 lowers the top to 15, +2 added: 17; crit 6+1; coef (1+1.5)*2; true defence 20 %.
            Assert.Equal((17f + 7f) * 5f * 0.8f, dam.Damage, 3);
            // pierce 4+1 (armour 9 never goes below min) * 0.5 * 5 * 0.8
            Assert.Equal(10f, dam.PierceDam, 3);
            Assert.True(dam.IsCri);
            Assert.Equal(0f, dam.SlowTime);
        }

        [Fact]
        public void Critical_immunity_drops_the_critical_part_pierce_immunity_the_pierce_and_ignore_armor_the_armour()
        {
            pa.state["CriticalOccur"] = true; pa.state["IgnoreArmorOccur"] = true;
            pd.state["CriImmune"] = true; pd.state["PierceImmune"] = true;
            // With coef at -2 the product is 0 whatever chargedCoef is, so the 9 has no effect on
            // this first call.
            var info = new DamageCalcInfo { coef = -2f, chargedCoef = 9f, pierce_coef = 1f };

            IDamageInfo dam = DamageCalculation.GetDamage(a, d, info, Hit(false, HitPattern.Normal));

            // A negative coef counts as 0, so only the floor of 1 is left of the hit.
            Assert.Equal(1f * 0.8f, dam.Damage, 3);
            Assert.False(dam.IsCri);
            Assert.Equal(0f, dam.PierceDam);

            // The same info and flags are reused, so crit and pierce immunity and ignore-armour
            // still hold, and the second call expects 22 * 0.8 = 17.6.
            info.coef = 1f; info.chargedCoef = 0f;
            dam = DamageCalculation.GetDamage(a, d, info, Hit(false, HitPattern.Normal));
            // No armour: top stays 20, +2; charge below 1 counts as 1.
            Assert.Equal(22f * 0.8f, dam.Damage, 3);
        }

        [Fact]
        public void A_grab_may_deal_nothing_while_any_other_hit_deals_at_least_one()
        {
            Rig.Set(sa, "_standardDamage", "0/0"); Rig.Set(sa, "_pierceDamage", "0/0");
            // Clearing both dictionaries removes every bonus, flag and the true-defence ratio, so
            // the zero-damage strings are the whole hit.
            pa.state.Clear(); pd.state.Clear();
            var info = new DamageCalcInfo { coef = 1f, chargedCoef = 1f, pierce_coef = 1f };

            // The two hits differ only in pattern: the grab keeps 0, while the Combo hit is raised
            // to the floor of 1 for both normal and pierce damage.
            IDamageInfo grab = DamageCalculation.GetDamage(a, d, info, Hit(false, HitPattern.Grab));
            IDamageInfo normal = DamageCalculation.GetDamage(a, d, info, Hit(false, HitPattern.Combo));

            Assert.Equal(0f, grab.Damage); Assert.Equal(0f, grab.PierceDam);
            Assert.Equal(1f, normal.Damage); Assert.Equal(1f, normal.PierceDam);
        }
    }
}
