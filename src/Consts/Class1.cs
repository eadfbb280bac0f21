using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanroVel.Conf;

namespace LanroVel.Consts
{
    class COM
    {
        public enum SensorValueEnum
        {
            /// <summary>
            /// 内部温度
            /// </summary>
            TemInternal = 22,
            /// <summary>
            /// 温外温度
            /// </summary>
            TemHumiExternal = 19,
            /// <summary>
            /// 温度
            /// </summary>
            TemTem = 21,
            /// <summary>
            ///温湿度 
            /// </summary>
            TemHumi = 49,
            TempUltraLowExternal = 23
        }

        public const int RC4Old = 39;
        public const int RC4 = 40;
        public const int RC4HA = 41;
        public const int RC4HC = 42;
        public const int RC4HD = 43;
        public const int RC4HE = 44;
        public const int EC4A = 45;
        public const int EC4C = 46;
        public const int RC5 = 50;
        public const int RC61 = 61;
        public const int RC61S = 63;
        public const int GSP6 = 62;
        public const int GSP8 = 80;
        public const int GSP6G = 64;
        public const int oldRC4SeriesPortocolVersion = 16;
        public const int NewRC4SeriesPortocolVersion = 32;
        public const int GSPSeriesPortocolVersion = 48;
        public static string GetDeviceName(int key)
        {
            // Every key gives the same text, whatever its value.
            return "未知的设备";
        }
    }

    public class Default
    {
        #region Padding

        #region const

        /// <summary>
        /// 温度硬件问题
        /// </summary>
        public const float USBTempHardware = -101;//外露式温度超出硬件测量范围；有些软件会在数据表格中显示这一值。

        /// <summary>
        /// The marker values -100, -101, -111, 888.8, 888.0, -1000, -1001, -1002 and -1003 must
        /// stay distinct from each other and outside any real reading, or a valid sample would be
        /// taken for a marker.
        /// </summary>
        public const float ErrorNegative = -100;//数据负值；有些软件会在数据表格中显示这一值。

        /// <summary>
        /// This marker is positive, so a test for markers that only looks at negative values misses
        /// it.
        /// </summary>
        public const float GSP8AErrorNegativeHumi = 102;

        public const float LowDataHardware = -111;
        /// <summary>
        /// 通信温度错误
        /// </summary>
        public const float ComErrorTemp = 888.8f;
        /// <summary>
        /// 通信错误
        /// </summary>
        public const float ComErrorTemp_8880 = 888.0f;
        /// <summary>
        /// 软件显示问题。
        /// </summary>
        public const float USBValueSoftware = -1001;//无效数据；虽然硬件报错，但是数据是有效的。有些软件会在界面界面和打印表格中显示这一值。

        /// <summary>
        /// 软件显示问题。
        /// </summary>
        public const float LowValueSoftware = -1002;

        public const float UnsedValue = -1003;//无效数据；虽然硬件报错，但是数据是有效的。有些软件会在界面界面和打印表格中显示这一值。

        /// <summary>
        /// DateTimeFormat
        /// </summary>
        public const string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// DataDateTimeFormat
        /// </summary>
        public const string DBDataNameDateTimeFormat = "yyyyMMddHHmmss";

        #endregion

        #region GUID

        /// <summary>
        /// Key
        /// </summary>
        public const string RootName = "{BA3BA252-6989-4856-AAD0-F762C42DC072}";

        public const string DBKeyName = "DBPath";

        public const string FDAKeyName = "Deploy";

        public const string UpdateState = "UpdateState";

        #endregion

        #endregion

        /// <summary>
        /// The font sizes follow Control.DefaultFont when the class loads, so later changes to the
        /// system font do not reach these fields.
        /// </summary>
        public static Font CnFont = new Font("宋体", Control.DefaultFont.Size);//中文字体
        public static Font EnFont = new Font("Arial", Control.DefaultFont.Size);//英文字体
        public static Font TempUnitFont = new Font("Times New Roman", Control.DefaultFont.Size);//温度单位
        public static string illuminationSymbol = "•";

        /// <summary>
        /// This is resolved once when the class loads, from the file location of the assembly that
        /// holds this class.
        /// </summary>
        public static string AssemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static string OneDecimalPoint = "F1";
        public static string Integer = "F0";
        /// <summary>
        /// 失效数据值    在温度小于-100时，软件会自动设置为-1000。
        /// </summary>
        public static float ErrorValueSoftware = -1000;

        public static string NotApplicable = "N/A";


        /// <summary>
        /// Two different DateTime values are kept as "zero" markers, so a check for an unset date
        /// may need to test both.
        /// </summary>
        public static DateTime ZeroDateTime1 = new DateTime(2000, 1, 1, 1, 1, 1);
        public static DateTime ZeroDateTime2 = new DateTime(1, 1, 1, 0, 0, 0);

        /// <summary>
        /// Date types
        /// </summary>
        public static string[] AvailableDateFormats ={
             "dd MMM yyyy",//28 Aug 2018


             "yyyy-MM-dd",
            "dd-MM-yyyy",
            "yy-MM-dd",
            "dd-MM-yy",
            "yyyy/MM/dd",
            "dd/MM/yyyy",
            "yy/MM/dd",
            "dd/MM/yy",

        };
        /// <summary>
        /// Index 0 is "dd MMM yyyy", so an edit that moves or removes that entry changes this value
        /// and the default DateType too.
        /// </summary>
        public static string DateFormatEn=AvailableDateFormats[0];
        /// <summary>
        /// Time types
        /// </summary>
        public static string[] AvailableTimeFormats ={ "HH:mm:ss", };
        /// <summary>
        /// I set a default value here, then user change it.
        /// </summary>
        public static string DateType = AvailableDateFormats[0];
        /// <summary>
        /// I set a default value here, then user change it.
        /// </summary>
        public static string TimeType = AvailableTimeFormats[0];
        /// <summary>
        /// date and time format
        /// </summary>
        public static string DateTimeFormat = DateType + " " + TimeType;

        public static void ResetDateTimeFormat()
        {
            // DateTimeFormat is built once from DateType and TimeType when the class loads, so
            // after either is changed this must be called, or formatting keeps the old pattern.
            DateTimeFormat = DateType + " " + TimeType;
        }
        public static SecurityPolicy SecurityPolicy;
        public const Int32 EXPIRES_HINT_DAYS = 3;
        public static bool IsHookSystemMessage;
        public static bool IsShowInactiveTimeoutLogin;
        public static bool ExitAppNoConfirm = false;

        /// <summary>
        /// Key:language code, Value: language name
        /// </summary>
        public static Dictionary<string, string> AvailableLanguages = new Dictionary<string, string>()
    {
        {"en","English"},
    };
        /// <summary>
        /// get language code by name
        /// </summary>
        /// <param name="languageName"></param>
        /// <returns></returns>
        public static string GetLanguageCode(string languageName)
        {
            // The search is linear and compares names by exact, case-sensitive match; with
            // duplicate names the first entry in enumeration order wins.
            foreach (var kv in AvailableLanguages)
            {
                if (kv.Value == languageName) return kv.Key;
            }
            // An unknown or null name gives an empty string rather than null, so callers must test
            // for "" before using the result as a code.
            return "";
        }
    }
}
