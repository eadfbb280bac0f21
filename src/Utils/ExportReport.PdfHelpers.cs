using LanroVel.Models;

using iTextSharp.text;
using iTextSharp.text.pdf;
using NLog;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using System;
using System.Collections.Generic;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        #region ==== PDF Report Gen-General Function ====
        /// <summary>
        /// Returns 0 for an empty list, otherwise the largest RecordDT row count among the loggers.
        /// </summary>
        public int MultipleRecordMaxRows(List<Parameters> DL)
        {
            int result = 0;
            if (DL.Count > 0)
            {
                for (int i = 0; i < DL.Count; i++)
                {
                    if (result < DL[i].RecordDT.Rows.Count)
                    {
                        result = DL[i].RecordDT.Rows.Count;
                    }
                }
            }
            return result;
        }

        private static string formatAlarmType(string Str)
        {
            string tempResult = string.Empty;
            // Keeps at most the first three characters; shorter strings, including empty, pass
            // through unchanged.
            if (Str.Length > 3)
            {
                tempResult = Str.Substring(0, 3);
            }
            else
            {
                tempResult = Str;
            }
            return tempResult;
        }

        private string formatCellTime(string immediateTime, int number, string previousTime)
        {
            try
            {
                string formateTime;
                // Any parse failure here, in previousTime below, or a null input lands in the
                // catch and yields a single space, so the table cell keeps its place.
                DateTime dt = Convert.ToDateTime(immediateTime);
                // The first row always shows the full date, since there is no previous row to
                // compare against.
                if (number == 0)
                {
                    formateTime = dt.ToString(Consts.Default.DateType);
                }
                else
                {
                    DateTime dt_pre = Convert.ToDateTime(previousTime);
                    int dt_pre_day = dt_pre.Day;

                    // Only the day of month is compared, so consecutive rows a whole month apart
                    // on the same day number (3 March then 3 April) still print as a time only.
                    if (dt.Day != dt_pre_day)
                    {
                        formateTime = dt.ToString(Consts.Default.DateType);
                    }
                    else
                    {
                        formateTime = dt.ToString(Consts.Default.TimeType);
                    }
                }

                return formateTime;

            }
            catch (Exception)  // Formate err
            {
                return " ";
            }
        }
        #endregion


        #region ==== PDF Report Gen-Single Com ====
        public bool ExportPdfSingleCom(List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            return ExportPdfSingleCom4Post(ListPar, pdfFile, fontPath, fontSize, time, picPath);
        }

        #endregion

    }
}
