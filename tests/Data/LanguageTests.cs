/*
 * Checks how the localization start-up picks a language and what the labels then show. A choice
 * saved in PlayerPrefs under "Language" wins over the system language. Without one, the system
 * language maps to a pack language, and Unknown falls back to English. A language with no entries
 * makes a localized label show its raw key.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.Data
{
    public class LanguageTests : IDisposable
    {
        public LanguageTests()
        {
            Host.Reset();
            Host.ResourcesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
        }

        public void Dispose() { Host.Reset(); }

        /// <summary>
        /// Stores the saved choice only when one is given and sets the system language. It then
        /// creates a label keyed LackGold, and after that the UI Root carrying UILocalization.
        /// </summary>
        static UILabel Boot(string saved, SystemLanguage system)
        {
            if (saved != null) PlayerPrefs.SetString("Language", saved);
            Host.SystemLanguage = system;
            var label = new GameObject("LackGoldLabel").AddComponent<UILabel>();
            label.gameObject.AddComponent<UILocalize>().key = "LackGold";
            new GameObject("UI Root").AddComponent<UILocalization>();
            return label;
        }

        [Fact]
        public void The_saved_language_wins_over_the_system_language_and_labels_show_its_text()
        {
            var label = Boot("Korean", SystemLanguage.French);

            Assert.Equal("Korean", Localization.language);
            Assert.Equal("골드가 부족합니다.", label.text);
        }

        /// <summary>
        /// Chinese maps to ChineseSimplified and Unknown falls back to English. A saved Klingon is
        /// kept over the Korean system language, but it has no text, so the label shows the key
        /// LackGold.
        /// </summary>
        [Theory]
        [InlineData(null, SystemLanguage.Chinese, "ChineseSimplified", "金币不足。")]
        [InlineData(null, SystemLanguage.Unknown, "English", "Not enough gold.")]
        [InlineData("Klingon", SystemLanguage.Korean, "Klingon", "LackGold")]
        public void Without_a_saved_choice_the_system_language_is_used_and_a_language_not_in_the_pack_shows_keys(string saved, SystemLanguage system, string language, string text)
        {
            var label = Boot(saved, system);

            Assert.Equal(language, Localization.language);
            Assert.Equal(text, label.text);
        }
    }
}
