using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LanroVel.Models;

namespace LanroVel.Consts
{
    /// <summary>
    /// The Public helpers of the USB logger and its settings screens.
    /// </summary>
    public static partial class Public
    {
        /// <summary>
        /// The offset in minutes of a zone text such as "UTC+05:30"; 0 when the text has none.
        /// </summary>
        public static int TimeZoneMinutes(string timeZone)
        {
            Match m = Regex.Match(timeZone ?? "", @"([+-])(\d{1,2}):(\d{2})");
            if (!m.Success)
            {
                return 0;
            }
            int minutes = int.Parse(m.Groups[2].Value) * 60 + int.Parse(m.Groups[3].Value);
            return m.Groups[1].Value == "-" ? -minutes : minutes;
        }

        /// <summary>
        /// A UTC time as the clock of that zone shows it.
        /// </summary>
        public static DateTime CalculateTimeZoneTime(string timeZone, DateTime universalTime)
        {
            return universalTime.AddMinutes(TimeZoneMinutes(timeZone));
        }

        /// <summary>
        /// A time from the logger's bytes (year in the century, month, day, hour, minute,
        /// second); ZeroDateTime1 when they form no date (an unset time reads 0xFF).
        /// </summary>
        public static DateTime NewDateTime(int year, int month, int day, int hour, int minute, int second)
        {
            try
            {
                return new DateTime(2000 + year, month, day, hour, minute, second);
            }
            catch (ArgumentOutOfRangeException)
            {
                return Default.ZeroDateTime1;
            }
        }

        /// <summary>
        /// A value of the compact records: temperatures are signed tenths of a degree Celsius
        /// (11 bits inside, 12 bits for the external probe), shown in Fahrenheit for unit 1;
        /// humidity is whole percent (7 bits). All bits set means no reading.
        /// </summary>
        public static float TryRecordValue(int raw, ERecordType type, int? unit)
        {
            int bits = type == ERecordType.InternalTemp ? 11 : type == ERecordType.ExternalTemp ? 12 : 7;
            if (raw == (1 << bits) - 1)
            {
                return Default.ErrorValueSoftware;
            }
            if (type == ERecordType.InternalHumi)
            {
                return raw;
            }
            if (raw >= 1 << (bits - 1))
            {
                raw -= 1 << bits;
            }
            return TempValueCToF(raw / 10F, unit ?? 0);
        }

        /// <summary>
        /// A number of seconds as the time of day of today, for the hour/minute pickers.
        /// </summary>
        public static DateTime GetDateTimeBySeconds(int seconds)
        {
            return DateTime.Today.AddSeconds(seconds);
        }

        /// <summary>
        /// The time of day of a picker's value in seconds.
        /// </summary>
        public static long GetSeconsByDateTimeHMS(DateTime time)
        {
            return (long)time.TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// An alarm limit typed in a box; an empty box gives the unused marker of that limit.
        /// </summary>
        public static float UpperTempToSingle(string text, Parameters p)
        {
            return text.Trim() == "" ? UnsedUpperSensor1(p) : Convert.ToSingle(text);
        }

        public static float LowerTempToSingle(string text, Parameters p)
        {
            return text.Trim() == "" ? UnsedLowerSensor1(p) : Convert.ToSingle(text);
        }

        public static float UpperHumiToSingle(string text, Parameters p)
        {
            return text.Trim() == "" ? UnsedUpperSensor2(p) : Convert.ToSingle(text);
        }

        public static float UpperTempTxtToSingle(TextBox box, Parameters p)
        {
            return UpperTempToSingle(box.Text, p);
        }

        public static float LowerTempTxtToSingle(TextBox box, Parameters p)
        {
            return LowerTempToSingle(box.Text, p);
        }

        public static float UpperHumiTxtToSingle(TextBox box, Parameters p)
        {
            return UpperHumiToSingle(box.Text, p);
        }

        public static float LowerHumiTxtToSingle(TextBox box, Parameters p)
        {
            return box.Text.Trim() == "" ? UnsedLowerSensor2(p) : Convert.ToSingle(box.Text);
        }
    }
}
