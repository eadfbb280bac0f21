using System.Collections.Generic;
using System.Linq;

namespace LanroVel.Forms.Setting.COM
{
    /// <summary>
    /// The COM logger's settings.
    /// </summary>
    public static class Base
    {
        /// <summary>
        /// The start delays a COM logger takes, by the text shown: whole hours, 0 to 12 (byte 13
        /// of the settings frame).
        /// </summary>
        public static Dictionary<string, int> delayTimeHours = Enumerable.Range(0, 13).ToDictionary(h => h + "h", h => h);
    }
}
