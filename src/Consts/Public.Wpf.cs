using System;
using LanroVel.Models;

namespace LanroVel.Consts
{
    public static partial class Public
    {
        /// <summary>
        /// A lower humidity limit typed in a box; an empty box gives its unused marker.
        /// </summary>
        public static float LowerHumiToSingle(string text, Parameters p)
        {
            return text.Trim() == "" ? UnsedLowerSensor2(p) : Convert.ToSingle(text);
        }
    }
}
