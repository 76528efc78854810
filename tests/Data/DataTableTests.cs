/*
 * Checks the table layer end to end: a DataTableManager loads CSV tables from the resources
 * folder, and lookups through ArmorAttribute, the DataTablePublisher singleton, CONSTS and the
 * arena reward popup read rows out of them. Keys missing from a table come back as null, zero,
 * None or default instead of throwing. The first two tests use the shipped Resources folder. The
 * last writes its own CSV files to a temp folder and points the host there before loading, so each
 * loading rule can be traced row by row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BBDataTable;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Data
{
    public class DataTableTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so the host is
        /// reset on both sides of every test. Resources are then pointed at the Resources folder
        /// next to the test assembly.
        /// </summary>
        public DataTableTests()
        {
            Host.Reset();
            Host.ResourcesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Builds the component on an inactive object so that fill can wire its fields first.
        /// Reactivating afterwards means the component's activation callbacks run on filled fields,
        /// not empty ones.
        /// </summary>
        static T With<T>(string name, Action<T> fill) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            var c = go.AddComponent<T>();
            fill(c);
            go.SetActive(true);
            return c;
        }

        [Fact]
        public void The_first_lookup_loads_the_scene_tables_once_and_the_game_reads_its_rows()
        {
            // LoadDataTable is never called here. IsInitialized being true after SetData shows
            // that the first lookup triggers the load.
            var manager = new GameObject("DataTableManager").AddComponent<DataTableManager>();
            var armor = new GameObject("Knight").AddComponent<ArmorAttribute>();

            armor.SetData(6001);

            Assert.True(manager.IsInitialized);
            Assert.Equal("S_Knight01", armor.Code);
            Assert.Equal(new[] { 5f, 10f, 1000f }, new[] { armor.MoveSpeed, armor.DefensePower, armor.Health });
            var pub = DataTablePublisher.Instance;
            Assert.Equal(50101u, pub.GetCharacterStartWeapon(1));
            Assert.Equal(eShop.Weapon, (eShop)pub.GetProductShopIndex(7001));
            Assert.Equal("Battle_Training", pub.GetGameModeSceneName("Training"));
            Assert.Equal(new List<int> { 1, 2, 3 }, pub.GetAllTourneyTypeIndexList());
            Assert.Equal(1.2f, pub.GetMonsterBaseInfo(pub.GetMonsterName("M002")).Radius);
            Assert.Equal(0.15f, CONSTS.GetAiTuneWriter(2).Default_MaxReactionTimeRange);
            // Exactly one manager exists afterwards, so the lookups used this scene manager rather
            // than creating another.
            Assert.Single(UnityEngine.Object.FindObjectsOfType<DataTableManager>());
        }

        [Fact]
        public void Keys_not_in_a_table_give_none_and_each_list_is_the_callers_own()
        {
            // Indexes 0 to 6 fill the fields Box1CardLab to Box7CardLab and index 7 fills GoldLab.
            // This matches the order of the eight expected strings below.
            var labels = new UILabel[8];
            var popup = With<ArenaRewardPopupManager>("ArenaReward", p =>
            {
                for (int i = 0; i < 8; i++)
                {
                    labels[i] = new GameObject("Lab" + i).AddComponent<UILabel>();
                    Rig.Set(p, i < 7 ? "Box" + (i + 1) + "CardLab" : "GoldLab", labels[i]);
                }
            });
            var armor = new GameObject("Armor").AddComponent<ArmorAttribute>();
            var pub = DataTablePublisher.Instance;

            popup.SetPopupInfo("Arena03");
            Assert.Equal(new[] { "4", "5", "6", "7", "9", "11", "13", "1500" }, Array.ConvertAll(labels, l => l.text));
            // After an unknown key every label's text is null, not the earlier Arena03 values, so
            // a missing row overwrites all eight labels.
            popup.SetPopupInfo("Arena99");
            Assert.All(labels, l => Assert.Null(l.text));
            armor.SetData(1);
            Assert.Null(armor.Code);
            Assert.Equal(0f, armor.Health);
            Assert.Equal(eShop.None, (eShop)pub.GetProductShopIndex(99999));
            Assert.Equal(0u, pub.GetProductCoolTimeIndex(2001));
            Assert.Equal(default(MonsterBaseInfo), pub.GetMonsterBaseInfo(pub.GetMonsterName("M999")));
            Assert.Null(pub.GetGameModeMapName("Tourney"));
            // The list is cleared and then fetched again, and it still has all three entries. Each
            // call therefore hands out a list the caller can change without touching the table.
            var free = pub.GetFreeProductCharacterIndex();
            free.Clear();
            Assert.Equal(new List<string> { "1", "2", "3" }, pub.GetFreeProductCharacterIndex());
        }

        [Fact]
        public void Loading_reads_rows_up_to_the_first_empty_line_keeps_the_first_of_a_key_and_refuses_a_repeated_table()
        {
            // A unique folder per run keeps runs apart, and the finally block deletes it.
            var root = Path.Combine(Path.GetTempPath(), "bbtables_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Data", "csv"));
            Directory.CreateDirectory(Path.Combine(root, "GameMode"));
            try
            {
                File.WriteAllText(Path.Combine(root, "GameMode", "GameMode.csv"), "x\nmode,SceneName\nTraining,T\n");
                // The first line is skipped and the second is the header. Row "none" loads. The
                // first row keyed 7 has "abc" for MinSiteRatio, which is not parsed, so the preset
                // 0.42 stays while MaxSiteRatio becomes 0.9. The second row keyed 7 is dropped as
                // a repeated key. The blank line ends reading, so row 8 never loads and keeps its
                // preset.
                File.WriteAllText(Path.Combine(root, "Data", "csv", "AiTune_Table.csv"),
                    "x\ncharid,MinSiteRatio,MaxSiteRatio\nnone,0.1,0.1\n7,abc,0.9\n7,0.5,0.5\n\n8,0.3,0.3\n");
                Host.ResourcesPath = root;
                // The presets are written before loading so the asserts can tell a value the load
                // left alone from one it wrote.
                CONSTS.GetAiTuneWriter(7).Default_MinSiteRatio = 0.42f;
                CONSTS.GetAiTuneWriter(8).Default_MinSiteRatio = 0.42f;

                var manager = new GameObject("Tables").AddComponent<DataTableManager>();
                manager.LoadDataTable();

                Assert.Equal(new[] { 0.42f, 0.9f }, new[] { CONSTS.GetAiTuneWriter(7).Default_MinSiteRatio, CONSTS.GetAiTuneWriter(7).Default_MaxSiteRatio });
                Assert.Equal(0.42f, CONSTS.GetAiTuneWriter(8).Default_MinSiteRatio);
                Assert.Equal(new List<string> { "none", "7" }, manager.GetTable("AiTune_Table").GetKeyList());

                // A second AiTune_Table.csv in another folder gives the same table name twice. The
                // load throws ArgumentException and the new manager stays uninitialised.
                Directory.CreateDirectory(Path.Combine(root, "Data", "configs"));
                File.WriteAllText(Path.Combine(root, "Data", "configs", "AiTune_Table.csv"), "x\ncharid\n1\n");
                var again = new GameObject("Tables2").AddComponent<DataTableManager>();
                Assert.Throws<ArgumentException>(() => again.LoadDataTable());
                Assert.False(again.IsInitialized);
            }
            finally { Directory.Delete(root, true); }
        }
    }
}
