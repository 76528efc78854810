/*
 * Reads the AttackFrameType and AttackFrameMod CSV tables from the Resources folder beside the
 * test binaries and passes both to an AttackFrameInfoStore. It then checks the frames and ranges
 * the store returns for the FA, MA and SA attack types, and that the host recorded no exceptions.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor and Dispose wrap every test in
    /// a host reset.
    /// </summary>
    public class AttackFrameTests : IDisposable
    {
        public AttackFrameTests()
        {
            Host.Reset();
            Host.ResourcesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Resources.Load returns an Object, so it is cast to TextAsset and its text is parsed into
        /// a CTable.
        /// </summary>
        static CTable Table(string name) { return new CTable(((TextAsset)Resources.Load("Data/csv/" + name)).text); }

        [Fact]
        public void The_shipped_tables_give_each_speed_class_its_frames_with_the_modifiers_cut_to_a_multiple_of_three()
        {
            var store = new GameObject("Frames").AddComponent<AttackFrameInfoStore>();
            store.Set(Table("AttackFrameType"), Table("AttackFrameMod"));

            AttackFrameInfo fa = store.GetInfo(new AttackInfo { type = AttackType.FA });
            AttackFrameInfo ma = store.GetInfo(new AttackInfo { type = AttackType.MA });
            AttackFrameInfo sa = store.GetInfo(new AttackInfo { type = AttackType.SA });

            // FA: ready 6 + (4 -> 3), recover 9 + (-2 -> 0)
            Assert.Equal(new[] { 9f, 3f, 6f, 9f, 1.5f, 1.5f }, new[] { fa.readyFrame, fa.introFrame, fa.outroFrame, fa.recoverFrame, fa.moveNattackRange, fa.attackRange });
            // MA: 12 + (7 -> 6), 15 + (5 -> 3); SA: 18 + (-4 -> -3), 24 + (11 -> 9)
            Assert.Equal(new[] { 18f, 18f, 2.5f }, new[] { ma.readyFrame, ma.recoverFrame, ma.attackRange });
            Assert.Equal(new[] { 15f, 9f, 12f, 33f, 3.5f }, new[] { sa.readyFrame, sa.introFrame, sa.outroFrame, sa.recoverFrame, sa.attackRange });
            Assert.Empty(Host.Exceptions);
        }
    }
}
