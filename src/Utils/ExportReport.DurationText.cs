using System;
using LanroVel.Models;
using Microsoft.VisualBasic.FileIO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NLog;
using NGettext;
using NPOI.HSSF.Record;
using NPOI.XSSF.Util;
using LanroVel;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        private string getReasonableTime(string timeString)
        {
            if (timeString == Consts.Default.NotApplicable)
            {
                return "0s";
            }
            return timeString;
        }
        private string getShortTimeDHMS(string timeStringDHMS)
        {
            // Lowercasing lets upper-case unit letters such as "0D" match the lower-case keywords
            // below.
            timeStringDHMS = timeStringDHMS.ToLower();
            string keyWord = "0d";
            if (timeStringDHMS.StartsWith(keyWord))
            {
                timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            keyWord = "0h";
            if (timeStringDHMS.StartsWith(keyWord))
            {
                timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // The leading space keeps "10h" from matching, so only an inner zero hour goes: "1d 0h
            // 5m" becomes "1d 5m".
            keyWord = " " + keyWord;
            timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();
            keyWord = "0m";
            if (timeStringDHMS.StartsWith(keyWord))
            {
                timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            keyWord = " " + keyWord;
            timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();
            // The leading space means a lone "0s" is kept, and only trailing zero seconds are
            // dropped: "5m 0s" becomes "5m".
            keyWord = " 0s";
            if (timeStringDHMS.EndsWith(keyWord))
            {
                timeStringDHMS = timeStringDHMS.Replace(keyWord, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }

            // The string is empty when every part was stripped, as with "0d 0h 0m", and it then
            // shows "0s".
            if (string.IsNullOrEmpty(timeStringDHMS))
            {
                timeStringDHMS = "0s";
            }

            return timeStringDHMS;
        }

        private string getShortTimeDHM(string timeStringDHM)
        {
            timeStringDHM = getShortTimeDHMS(timeStringDHM);
            // "0s" here means every part was zero, so the minutes-only form shows "0m". Nonzero
            // seconds are kept as they are.
            if (string.IsNullOrEmpty(timeStringDHM) || timeStringDHM == "0s")
            {
                timeStringDHM = "0m";
            }

            return timeStringDHM;
        }
    }
}
