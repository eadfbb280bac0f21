using System;
using LanroVel.Models;

namespace LanroVel.Consts
{
    public static partial class Public
    {
        /// <summary>
        /// A limit typed in a WPF settings box; an empty box gives the model's unused marker.
        /// </summary>
        public static float UpperTempToSingle(string text, Parameters p)
        {
            return text == string.Empty ? UnsedUpperSensor1(p) : Convert.ToSingle(text);
        }

        public static float LowerTempToSingle(string text, Parameters p)
        {
            return text == string.Empty ? UnsedLowerSensor1(p) : Convert.ToSingle(text);
        }

        public static float UpperHumiToSingle(string text, Parameters p)
        {
            return text == string.Empty ? UnsedUpperSensor2(p) : Convert.ToSingle(text);
        }

        public static float LowerHumiToSingle(string text, Parameters p)
        {
            return text == string.Empty ? UnsedLowerSensor2(p) : Convert.ToSingle(text);
        }
    }
}
