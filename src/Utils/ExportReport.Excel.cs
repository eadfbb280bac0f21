using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using LanroVel.Consts;
using LanroVel.Models;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Owner password of the PDF reports, which guards their print-only permission. Null lets
        /// iTextSharp make a random one for each file, so nobody can lift the restriction.
        /// </summary>
        private byte[] permPassword = null;

        /// <summary>
        /// Writes the Excel report of one recording to path: ExportExcelSingleCom for a COM logger,
        /// ExportExcelSingleUsb4CSafe for a USB logger with shock and location history (TracSafe
        /// MAX), ExportExcelSingleUsb for the other USB loggers. False when the report could not be
        /// made or written.
        /// </summary>
        public bool ExportExcelSingle(Parameters p, string path, string time, string picPath)
        {
            try
            {
                MemoryStream ms;
                if (p is COMParameters)
                {
                    ms = ExportExcelSingleCom((COMParameters)p, time, picPath);
                }
                else if (p.IsTracSafeMAX)
                {
                    ms = ExportExcelSingleUsb4CSafe((USBParameters)p, time);
                }
                else
                {
                    ms = ExportExcelSingleUsb((USBParameters)p, time, picPath);
                }
                File.WriteAllBytes(path, ms.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "ExportExcelSingle: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The mark as the reports print it: the text the download made of it (number, time and
        /// values).
        /// </summary>
        private string GetMarkRecord(USBParameters par, string markRecord)
        {
            return markRecord;
        }

        /// <summary>
        /// Whether the record tables show a second value: the second sensor, except for the
        /// built-in sensor of EU4C_LARGE_1P.
        /// </summary>
        private static bool showsValue2(Parameters p)
        {
            return p.Sensor2AlarmAviable && !(p.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T._("内置"));
        }

        /// <summary>
        /// Columns of a recording in the record tables: time and sensor 1 (2), with the second
        /// value (3), with illumination (3 or 4).
        /// </summary>
        private int dataTableColumnNumber(Parameters p)
        {
            int column = 2;
            if (showsValue2(p))
            {
                column++;
            }
            if (Public.ContainProperty(p, "IlluminationAviable") && p.IlluminationAviable)
            {
                column++;
            }
            return column;
        }

        /// <summary>
        /// State of a record for its colour: 0 normal, 1 above and 2 below the first limits, 3
        /// paused or without a reading, 4 marked (a mark wins over the rest).
        /// </summary>
        private static int recordState(Parameters p, DataRow dr)
        {
            float v1 = Convert.ToSingle(dr["Value1"]);
            if (Convert.ToBoolean(dr["Mark"]))
            {
                return 4;
            }
            if (Convert.ToBoolean(dr["Pause"]) || v1 == Default.ErrorValueSoftware || v1 == Default.USBValueSoftware || v1 == Default.LowValueSoftware)
            {
                return 3;
            }
            if (p is COMParameters || p.AlarmModeTempValue > 0)
            {
                if (v1 > p.UpperLimitTempValue[0])
                {
                    return 1;
                }
                if (v1 < p.LowerLimitTempValue[0])
                {
                    return 2;
                }
                if (p.Sensor2AlarmAviable && dr["Value2"] != DBNull.Value)
                {
                    float v2 = Convert.ToSingle(dr["Value2"]);
                    if (v2 > p.UpperLimitHumiValue[0])
                    {
                        return 1;
                    }
                    if (v2 < p.LowerLimitHumiValue[0])
                    {
                        return 2;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// One reading as a cell: a number to one decimal, or the text of a marker value.
        /// </summary>
        private static void excelValue(HSSFRow row, int column, object value, HSSFCellStyle style)
        {
            HSSFCell cell = (HSSFCell)row.CreateCell(column);
            float v = value == DBNull.Value ? Default.ErrorValueSoftware : Convert.ToSingle(value);
            if (v == Default.ErrorValueSoftware)
            {
                cell.SetCellValue(T._("NC"));
            }
            else if (v == Default.USBValueSoftware)
            {
                cell.SetCellValue(T._("USB"));
            }
            else if (v == Default.LowValueSoftware)
            {
                cell.SetCellValue(T._("低电压"));
            }
            else
            {
                cell.SetCellValue(Math.Round(v, 1));
            }
            cell.CellStyle = style;
        }

        /// <summary>
        /// Writes one record into row from the given column: number, time, sensor 1, then the
        /// second value and illumination as dataTableColumnNumber counts them. The styles come in
        /// pairs (number style, date-time style) for paused, above, normal, below and marked
        /// records.
        /// </summary>
        private void DataTableExcel(Parameters p, HSSFSheet sheet, int rowIndex, DataRow dr,
            HSSFCellStyle pauseValue, HSSFCellStyle pauseTime, HSSFCellStyle upValue, HSSFCellStyle upTime,
            HSSFCellStyle normalValue, HSSFCellStyle normalTime, HSSFCellStyle downValue, HSSFCellStyle downTime,
            HSSFCellStyle markValue, HSSFCellStyle markTime, ref HSSFRow row, int column)
        {
            int state = recordState(p, dr);
            HSSFCellStyle valueStyle = new HSSFCellStyle[] { normalValue, upValue, downValue, pauseValue, markValue }[state];
            row.CreateCell(column).SetCellValue(dr["Id"].ToString());
            row.GetCell(column).CellStyle = valueStyle;
            row.CreateCell(column + 1).SetCellValue(Convert.ToDateTime(dr["Time"]));
            row.GetCell(column + 1).CellStyle = new HSSFCellStyle[] { normalTime, upTime, downTime, pauseTime, markTime }[state];
            if (Convert.ToBoolean(dr["Pause"]))
            {
                row.CreateCell(column + 2).SetCellValue(T._("暂停"));
                row.GetCell(column + 2).CellStyle = valueStyle;
            }
            else
            {
                excelValue(row, column + 2, dr["Value1"], valueStyle);
            }
            int next = column + 3;
            if (showsValue2(p))
            {
                excelValue(row, next++, dr["Value2"], valueStyle);
            }
            if (Public.ContainProperty(p, "IlluminationAviable") && p.IlluminationAviable)
            {
                row.CreateCell(next).SetCellValue(dr["Illumination"].Equals("1") ? Default.illuminationSymbol : string.Empty);
                row.GetCell(next).CellStyle = valueStyle;
            }
        }

        /// <summary>
        /// Record columns of the TracSafe MAX report: header text and RecordDT column.
        /// </summary>
        private List<KeyValuePair<string, string>> cSafeColumns(USBParameters p)
        {
            List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(T._("序号"), "Id"),
                new KeyValuePair<string, string>(T._("时间"), "Time"),
                new KeyValuePair<string, string>(Public.Sensor1Name + Public.Sensor1Unit, "Value1")
            };
            if (showsValue2(p))
            {
                columns.Add(new KeyValuePair<string, string>(Public.Sensor2Name + Public.Sensor2Unit, "Value2"));
            }
            if (p.IlluminationAviable && p.IlluminationValue == 1)
            {
                columns.Add(new KeyValuePair<string, string>(T._("光照"), "Illumination"));
            }
            if (p.ShockAvailableAvailable && p.ShockAvailableValue == 1)
            {
                columns.Add(new KeyValuePair<string, string>(T._("震动") + "(" + Public.ShockUint + ")", "Vibration"));
            }
            return columns;
        }

        /// <summary>
        /// Fills headers with the record column headers of the TracSafe MAX report and gives their
        /// number.
        /// </summary>
        private int dataTableColumnNumber4CSafeExcel(USBParameters p, ref List<string> headers)
        {
            headers.Clear();
            foreach (KeyValuePair<string, string> column in cSafeColumns(p))
            {
                headers.Add(column.Key);
            }
            return headers.Count;
        }

        /// <summary>
        /// Writes one record of the TracSafe MAX report into row, one cell per header: red for a
        /// record above or below the limits, black otherwise.
        /// </summary>
        private void DataTableExcel4CSafe(USBParameters p, DataRow dr, HSSFCellStyle red, HSSFCellStyle black, List<string> headers, ref HSSFRow row)
        {
            int state = recordState(p, dr);
            HSSFCellStyle style = state == 1 || state == 2 ? red : black;
            List<KeyValuePair<string, string>> columns = cSafeColumns(p);
            for (int i = 0; i < headers.Count && i < columns.Count; i++)
            {
                string name = columns[i].Value;
                if (name == "Value1" || name == "Value2" || name == "Vibration")
                {
                    excelValue(row, i, dr[name], style);
                    continue;
                }
                string text = name == "Time" ? Convert.ToDateTime(dr[name]).ToString(Default.DateTimeFormat) : dr[name].ToString();
                if (name == "Illumination")
                {
                    text = text == "1" ? Default.illuminationSymbol : string.Empty;
                }
                row.CreateCell(i).SetCellValue(text);
                row.GetCell(i).CellStyle = style;
            }
        }

        /// <summary>
        /// Writes text on the next row, merged across the columns count.
        /// </summary>
        private void NewExcelInfo(HSSFSheet sheet, string text, int columns, HSSFCellStyle style, ref int rowIndex)
        {
            HSSFRow row = (HSSFRow)sheet.CreateRow(rowIndex += 1);
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(text);
            row.GetCell(0).CellStyle = style;
            if (columns > 1)
            {
                sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 0, columns - 1));
            }
        }

        /// <summary>
        /// Writes a label and its value on the next row, the value merged across the other
        /// columns.
        /// </summary>
        private void NewExcelValue(HSSFSheet sheet, string label, string value, int columns, ref int rowIndex)
        {
            HSSFRow row = (HSSFRow)sheet.CreateRow(rowIndex += 1);
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(label);
            row.CreateCell(1).SetCellValue(value);
            if (columns > 2)
            {
                sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 1, columns - 1));
            }
        }
    }
}
