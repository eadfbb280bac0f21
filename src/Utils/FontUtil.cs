using System;
using System.IO;

namespace LanroVel.Utils
{
    /// <summary>
    /// Fonts the reports load from the system fonts folder.
    /// </summary>
    public static class FontUtil
    {
        /// <summary>
        /// The Traditional Chinese TrueType font (DFKai-SB) of the fonts folder.
        /// </summary>
        public static string GetFontZhTW()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "kaiu.ttf");
        }
    }
}
