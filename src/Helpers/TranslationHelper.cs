/*
 * Keeps one process-wide translation table. SwitchLanguage loads a language's entries and replaces
 * the whole table. Trans looks keys up in that table and falls back to the caller's text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Helpers
{
    /// <summary>
    /// ترجمة نصوص الواجهة إلى اللغة المختارة، بنصوص الخادم
    /// </summary>
    public static class TranslationHelper
    {
        private static readonly LanguageService _languageService = new LanguageService();
        private static Dictionary<string, string> _translations = new Dictionary<string, string>();

        public static string CurrentLanguage { get; private set; } = "ar";

        public static Task<List<Language>> GetAvailableLanguages() => _languageService.GetLanguages();

        public static async Task SwitchLanguage(string code)
        {
            var translations = await _languageService.GetTranslations(code);
            // Grouping prevents ToDictionary from throwing on duplicate keys, and the last entry
            // wins. For example, if key k is listed with A and then B, Trans returns B.
            _translations = translations.GroupBy(t => t.key).ToDictionary(g => g.Key, g => g.Last().value);
            CurrentLanguage = code;
        }

        /// <summary>
        /// A missing or empty value returns the fallback. This includes any lookup made before the
        /// first SwitchLanguage call.
        /// </summary>
        public static string Trans(string key, string fallback) =>
            _translations.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value) ? value : fallback;
    }
}
