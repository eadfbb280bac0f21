namespace LanroVel.WPF
{
    /// <summary>
    /// Inline per-language text for places without a translation entry.
    /// </summary>
    public static class MethodEx
    {
        /// <summary>
        /// "en" picks enStr; every other language picks zhStr. An empty choice falls back to
        /// defaultStr.
        /// </summary>
        public static string Multi(this string defaultStr, string enStr = "", string zhStr = "")
        {
            if (T.CurrLang == "en")
            {
                return enStr == "" ? defaultStr : enStr;
            }
            else
            {
                return zhStr == "" ? defaultStr : zhStr;
            }
        }
    }
}
