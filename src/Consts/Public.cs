using System;
using System.Data;
using System.IO;
using LanroVel.Models;

namespace LanroVel.Consts
{
    /// <summary>
    /// State and helpers shared by the whole program.
    /// </summary>
    public static partial class Public
    {
        /// <summary>
        /// Command-line arguments of this run.
        /// </summary>
        public static string[] Arguments;

        /// <summary>
        /// The settings file, beside the exe.
        /// </summary>
        public static string SysConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysConfig.xml");

        public static bool EnableFDAModule;
        public static bool EnableUploadCloud;

        /// <summary>
        /// Update state read at start: "2" stops the start, any other value lets it run.
        /// </summary>
        public static string UpdateStateValue = "0";

        /// <summary>
        /// Website printed in the reports' header.
        /// </summary>
        public static string url = "";
        public static string JalnoDorWebsiteURL = "";

        /// <summary>
        /// The logged-in user (FDA module); default(User) when nobody is logged in.
        /// </summary>
        public static User LoginUser;

        /// <summary>
        /// Units and names of the two sensors of the recordings shown.
        /// </summary>
        public static string Sensor1Unit = "°C";
        public static string Sensor2Unit = "%";
        public static string Sensor1Name = T._("温度");
        public static string Sensor2Name = T._("湿度");

        /// <summary>
        /// Unit of the shock values.
        /// </summary>
        public static string ShockUint = "g";

        /// <summary>
        /// Values that mark an unused sensor in a recording.
        /// </summary>
        public static float UnsedUpperSensor1(Parameters p)
        {
            return p.UnsedUpperSensor1;
        }

        public static float UnsedLowerSensor1(Parameters p)
        {
            return p.UnsedLowerSensor1;
        }

        public static float UnsedUpperSensor2(Parameters p)
        {
            return p.UnsedUpperSensor2;
        }

        public static float UnsedLowerSensor2(Parameters p)
        {
            return p.UnsedLowerSensor2;
        }

        /// <summary>
        /// The table that holds a recording's records.
        /// </summary>
        public static DataTable CreateTable()
        {
            DataTable dt = new DataTable("Records");
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("num", typeof(int));
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("Value1", typeof(float));
            dt.Columns.Add("Value2", typeof(float));
            dt.Columns.Add("Value3", typeof(float));
            dt.Columns.Add("Value4", typeof(float));
            dt.Columns.Add("Mark", typeof(bool));
            dt.Columns.Add("Pause", typeof(bool));
            dt.Columns.Add("Stop", typeof(bool));
            dt.Columns.Add("Illumination", typeof(string));
            dt.Columns.Add("Vibration", typeof(float));
            return dt;
        }

        /// <summary>
        /// Whether the object's type has a property of that name.
        /// </summary>
        public static bool ContainProperty(object instance, string propertyName)
        {
            return instance != null && instance.GetType().GetProperty(propertyName) != null;
        }

        /// <summary>
        /// A number of seconds as "1D 2H 3M 4S" (DataFactory.ReasonableTimeValueParse reads it
        /// back); an interval counts its days in hours: "26H 0M 0S".
        /// </summary>
        public static string TimeToString(long seconds, bool isInterval)
        {
            long hours = isInterval ? seconds / 3600 : seconds % 86400 / 3600;
            string text = string.Format("{0}H {1}M {2}S", hours, seconds % 3600 / 60, seconds % 60);
            return isInterval ? text : string.Format("{0}D {1}", seconds / 86400, text);
        }

        /// <summary>
        /// A record interval in seconds as text.
        /// </summary>
        public static string IntervalTimeToString(long seconds)
        {
            return TimeToString(seconds, true);
        }

        /// <summary>
        /// A Celsius value in the unit the logger records: unit 1 (USB) or 19 (COM) is Fahrenheit.
        /// </summary>
        public static float TempValueCToF(float value, int unit)
        {
            if (unit == 1 || unit == 19)
            {
                return (float)Math.Round(value * 1.8 + 32, 1);
            }
            return value;
        }

        /// <summary>
        /// A value in the logger's unit back to Celsius.
        /// </summary>
        public static float TempValueFToC(float value, int unit)
        {
            if (unit == 1 || unit == 19)
            {
                return (float)Math.Round((value - 32) / 1.8, 1);
            }
            return value;
        }
    }
}
