using System;
using System.Windows.Forms;
using LanroVel.Models;

namespace LanroVel.Consts
{
    public static partial class Public
    {
        /// <summary>
        /// A time of day today that is the given number of seconds after midnight, for the
        /// hour/minute pickers.
        /// </summary>
        public static DateTime GetDateTimeBySeconds(int seconds)
        {
            return DateTime.Today.AddSeconds(seconds);
        }

        /// <summary>
        /// The seconds after midnight of a picker's hour, minute and second.
        /// </summary>
        public static long GetSeconsByDateTimeHMS(DateTime time)
        {
            return time.Hour * 3600 + time.Minute * 60 + time.Second;
        }

        /// <summary>
        /// A limit typed in a text box; an empty box gives the model's unused marker.
        /// </summary>
        public static float UpperTempTxtToSingle(TextBox txt, Parameters p)
        {
            return txt.Text == string.Empty ? UnsedUpperSensor1(p) : Convert.ToSingle(txt.Text);
        }

        public static float LowerTempTxtToSingle(TextBox txt, Parameters p)
        {
            return txt.Text == string.Empty ? UnsedLowerSensor1(p) : Convert.ToSingle(txt.Text);
        }

        public static float UpperHumiTxtToSingle(TextBox txt, Parameters p)
        {
            return txt.Text == string.Empty ? UnsedUpperSensor2(p) : Convert.ToSingle(txt.Text);
        }

        public static float LowerHumiTxtToSingle(TextBox txt, Parameters p)
        {
            return txt.Text == string.Empty ? UnsedLowerSensor2(p) : Convert.ToSingle(txt.Text);
        }
    }
}
