using System;
using System.Globalization;
using System.IO;
using LanroVel.Consts;
using NGettext;

namespace LanroVel
{
    /// <summary>
    /// Interface texts. The msgids are the program's Chinese texts; a catalog
    /// Locale/{lang}/LC_MESSAGES/LanroVel.mo beside the exe translates them when it is there,
    /// otherwise the ids show as they are.
    /// </summary>
    public static class T
    {
        private static ICatalog catalog = new Catalog();

        /// <summary>
        /// Language code of the loaded texts: "zh", "zh-TW", "en" ...
        /// </summary>
        public static string CurrLang { get; private set; } = "zh";

        public static bool IsLanguageLoaded { get; private set; }

        /// <summary>
        /// Loads the texts of the language the settings file names.
        /// </summary>
        public static void LoadLang()
        {
            CurrLang = string.IsNullOrEmpty(Segment.Language) ? "zh" : Segment.Language;
            string localeDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Locale");
            catalog = new Catalog("LanroVel", localeDir, new CultureInfo(CurrLang));
            IsLanguageLoaded = true;
        }

        public static string _(string text)
        {
            return catalog.GetString(text);
        }

        public static string _(string text, params object[] args)
        {
            return catalog.GetString(text, args);
        }

        /// <summary>
        /// The Chinese text in a Chinese interface, the English one otherwise.
        /// </summary>
        public static string _m(string zh, string en)
        {
            return CurrLang.StartsWith("zh") ? _(zh) : en;
        }
    }
}
