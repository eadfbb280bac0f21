/*
 * Builds the report's tables, for PDF output with iTextSharp and for Excel sheets with NPOI: an
 * electronic-signature table, an audit-log table and the grid of recorded data. The PDF signature
 * and log builders fetch their rows through getSignInfos and getLogInfos. Those two read the lists
 * carried on the Parameters when EltType is set, and otherwise look them up by the shared
 * parameterID field, so that field must be set before those calls. The Excel builders take
 * ready-made lists and write from row 0 of the given sheet. Signature and log tables stay empty
 * unless Public.EnableFDAModule is on. DataTablePDF4Post lays records out six column groups
 * across, 100 rows per group, under a repeating heading row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTextSharp.text;
using iTextSharp.text.pdf;


using LanroVel.Consts;

using LanroVel.Models;


namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Key for database and log lookups when the data does not carry its own signatures and
        /// logs: the caller sets it to the recording's parameters id.
        /// </summary>
        public int parameterID = 0;
        /// <summary>
        /// Database access, used only by getSignInfos to fetch signatures for recordings whose
        /// Parameters do not carry their own.
        /// </summary>
        private Db db = new Db();

        /// <summary>
        /// pdf格式签名信息模块
        /// </summary>
        /// <param name="baseFont"></param>
        /// <param name="par"></param>
        private PdfPTable signTablePdf(BaseFont baseFont, Parameters par)
        {
            // One 10-point font made from the caller's base font serves the title, the headings
            // and every data cell.
            Font pageFont = new Font(baseFont, 10);
            // Five columns, one per signature field. SetWidths gives relative widths, so the time
            // column gets 30 of the 100 parts of the table width.
            PdfPTable pdfTable = new PdfPTable(5);
            pdfTable.SetWidths(new int[] { 10, 20, 20, 20, 30 });

            // With the FDA module off, or with no signatures, the table is returned with its
            // column layout but no cells, so the caller can add it without a check.
            if (Public.EnableFDAModule)
            {
                List<SignInfo> signInfos = getSignInfos(par);
                if (signInfos.Count > 0)
                {
                    // DefaultCell settings apply to each cell added afterwards through AddCell
                    // with a phrase, so order matters here. The title is added while the span is 5
                    // and the background gray. Span and colour are then reset before the headings
                    // and data rows, which would otherwise each fill a whole row in gray.
                    pdfTable.DefaultCell.Colspan = 5;
                    pdfTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    pdfTable.AddCell(new Paragraph(T._("签名信息"), pageFont));
                    pdfTable.DefaultCell.Colspan = 1;
                    pdfTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    pdfTable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    pdfTable.AddCell(new Paragraph(T._("序号"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("用户名"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("真实姓名"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("签注"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("签名时间"), pageFont));
                    foreach (SignInfo signInfo in signInfos)
                    {
                        // Each signature becomes one row of five cells in heading order. Index is
                        // printed as stored, not renumbered here, and the time uses the shared
                        // report date format.
                        pdfTable.AddCell(new Paragraph(signInfo.Index.ToString(), pageFont));
                        pdfTable.AddCell(new Paragraph(signInfo.Username, pageFont));
                        pdfTable.AddCell(new Paragraph(signInfo.Fullname, pageFont));
                        pdfTable.AddCell(new Paragraph(signInfo.Meaning, pageFont));
                        pdfTable.AddCell(new Paragraph(signInfo.Time.ToString(Default.DateTimeFormat), pageFont));
                    }
                }
            }
            return pdfTable;
        }

        /// <summary>
        /// EXCEL格式签名信息模块
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="style"></param>
        /// <param name="signInfos"></param>
        private void signTableExcel(NPOI.HSSF.UserModel.HSSFSheet sheet, NPOI.HSSF.UserModel.HSSFCellStyle style, List<SignInfo> signInfos)
        {
            // Every step runs inside a try whose catch ignores any exception. A failure ends the
            // method quietly, and rows already created stay on the sheet.
            try
            {
                // Rows are numbered from 0, so the headings go in the sheet's first row and each
                // signature takes the next row through the pre-increment below. For example, three
                // signatures fill rows 1 to 3.
                int rowIndex = 0;
                // This sets centring on the style object passed in, so any other cell sharing this
                // style is centred as well.
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                // Unlike the PDF version there is no title row here, and with the module off or an
                // empty list the sheet is left untouched. The && skips Count when the module is
                // off, so a null list only matters with the module on, where the exception is
                // caught and ignored.
                if (Public.EnableFDAModule && signInfos.Count > 0)
                {
                    NPOI.HSSF.UserModel.HSSFRow rowOne = (NPOI.HSSF.UserModel.HSSFRow)(sheet.CreateRow(rowIndex));
                    // Heights are in points: each row, headings and data alike, is 25 points tall.
                    rowOne.HeightInPoints = 25;
                    rowOne.CreateCell(0).SetCellValue(T._("序号"));
                    rowOne.CreateCell(1).SetCellValue(T._("用户名"));
                    rowOne.CreateCell(2).SetCellValue(T._("真实姓名"));
                    rowOne.CreateCell(3).SetCellValue(T._("签注"));
                    rowOne.CreateCell(4).SetCellValue(T._("签名时间"));
                    // A cell exists only after CreateCell above, so styles are applied through
                    // GetCell once all five cells are made.
                    rowOne.GetCell(0).CellStyle = style;
                    rowOne.GetCell(1).CellStyle = style;
                    rowOne.GetCell(2).CellStyle = style;
                    rowOne.GetCell(3).CellStyle = style;
                    rowOne.GetCell(4).CellStyle = style;
                    foreach (SignInfo signInfo in signInfos)
                    {
                        NPOI.HSSF.UserModel.HSSFRow temp = (NPOI.HSSF.UserModel.HSSFRow)(sheet.CreateRow(++rowIndex));
                        temp.HeightInPoints = 25;
                        temp.CreateCell(0).SetCellValue(signInfo.Index.ToString());
                        temp.CreateCell(1).SetCellValue(signInfo.Username);
                        temp.CreateCell(2).SetCellValue(signInfo.Fullname);
                        temp.CreateCell(3).SetCellValue(signInfo.Meaning);
                        temp.CreateCell(4).SetCellValue(signInfo.Time.ToString(Default.DateTimeFormat));
                        temp.GetCell(0).CellStyle = style;
                        temp.GetCell(1).CellStyle = style;
                        temp.GetCell(2).CellStyle = style;
                        temp.GetCell(3).CellStyle = style;
                        temp.GetCell(4).CellStyle = style;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// pdf格式日志信息模块
        /// </summary>
        /// <param name="baseFont"></param>
        /// <param name="par"></param>
        private PdfPTable recentLogsTablePDF(BaseFont baseFont, Parameters par)
        {
            // Four columns for time, user, action and details. With relative widths 25, 15, 15 and
            // 45, the details column gets nearly half the width.
            PdfPTable pdfTable = new PdfPTable(4);
            pdfTable.SetWidths(new int[] { 25, 15, 15, 45 });
            Font pageFont = new Font(baseFont, 10);
            // The same empty-table rule as the signature table applies: with the module off or no
            // log entries, the table has columns but no cells.
            if (Public.EnableFDAModule)
            {
                // Entries come either from the Parameters or from the logged-in user's recent
                // logs, as chosen in getLogInfos.
                List<UserLog> logs = getLogInfos(par);
                if (logs.Count > 0)
                {
                    // The title row spans all four columns on a gray background. Span and colour
                    // go back to 1 and white before the headings, for the same reason as in
                    // signTablePdf.
                    pdfTable.DefaultCell.Colspan = 4;
                    pdfTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    pdfTable.AddCell(new Paragraph(T._("审计"), pageFont));
                    pdfTable.DefaultCell.Colspan = 1;
                    pdfTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    pdfTable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    pdfTable.AddCell(new Paragraph(T._("时间"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("用户名"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("操作"), pageFont));
                    pdfTable.AddCell(new Paragraph(T._("详情"), pageFont));
                    foreach (UserLog log in logs)
                    {
                        pdfTable.AddCell(new Paragraph(log.CreatedAt.ToString(Default.DateTimeFormat), pageFont));
                        pdfTable.AddCell(new Paragraph(log.Username, pageFont));
                        // The stored action text is passed through T._ so it prints in the report
                        // language, while user name and details print as stored.
                        pdfTable.AddCell(new Paragraph(T._(log.Action), pageFont));
                        pdfTable.AddCell(new Paragraph(log.Details, pageFont));
                    }
                }
            }
            return pdfTable;
        }

        /// <summary>
        /// EXCEL格式日志信息模块
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="style"></param>
        /// <param name="logs"></param>
        private void recentLogsTableEXCEL(NPOI.HSSF.UserModel.HSSFSheet sheet, NPOI.HSSF.UserModel.HSSFCellStyle style, List<UserLog> logs)
        {
            // All steps sit in a try whose catch ignores any exception, so a failing row stops the
            // sheet quietly and earlier rows are kept.
            try
            {
                int rowIndex = 0;
                // Centring is set on the shared style object, which affects every cell that uses
                // it.
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                // There is no title row in the Excel form: row 0 holds the four headings and log
                // entry n goes to row n.
                if (Public.EnableFDAModule && logs.Count > 0)
                {
                    NPOI.HSSF.UserModel.HSSFRow rowOne = (NPOI.HSSF.UserModel.HSSFRow)(sheet.CreateRow(rowIndex));
                    rowOne.HeightInPoints = 25;
                    rowOne.CreateCell(0).SetCellValue(T._("时间"));
                    rowOne.CreateCell(1).SetCellValue(T._("用户名"));
                    rowOne.CreateCell(2).SetCellValue(T._("操作"));
                    rowOne.CreateCell(3).SetCellValue(T._("详情"));
                    rowOne.GetCell(0).CellStyle = style;
                    rowOne.GetCell(1).CellStyle = style;
                    rowOne.GetCell(2).CellStyle = style;
                    rowOne.GetCell(3).CellStyle = style;
                    foreach (UserLog log in logs)
                    {
                        NPOI.HSSF.UserModel.HSSFRow temp = (NPOI.HSSF.UserModel.HSSFRow)(sheet.CreateRow(++rowIndex));
                        temp.HeightInPoints = 25;
                        // The time text comes from DateTime's default ToString, so its layout
                        // follows the current culture rather than Default.DateTimeFormat.
                        temp.CreateCell(0).SetCellValue(log.CreatedAt.ToString());
                        temp.CreateCell(1).SetCellValue(log.Username);
                        temp.CreateCell(2).SetCellValue(T._(log.Action));
                        temp.CreateCell(3).SetCellValue(log.Details);
                        temp.GetCell(0).CellStyle = style;
                        temp.GetCell(1).CellStyle = style;
                        temp.GetCell(2).CellStyle = style;
                        temp.GetCell(3).CellStyle = style;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 获取签名信息
        /// </summary>
        /// <param name="datalogPar"></param>
        /// <returns></returns>
        private List<SignInfo> getSignInfos(Parameters datalogPar)
        {
            // The empty list is replaced on both branches, so the result is whatever the chosen
            // source returns.
            List<SignInfo> signInfos = new List<SignInfo>();
            // When EltType is set, the signatures travel with the Parameters object itself.
            // Otherwise they are read from the database under parameterID, which the caller must
            // set beforehand.
            if (datalogPar.EltType)
            {
                signInfos = datalogPar.Signs;
            }
            else
            {
                signInfos = db.GetAllSignInfos(parameterID);
            }
            return signInfos;
        }

        /// <summary>
        /// 获取日志信息
        /// </summary>
        /// <param name="datalogPar"></param>
        /// <returns></returns>
        private List<UserLog> getLogInfos(Parameters datalogPar)
        {
            // This uses the same choice of source as getSignInfos: logs carried on the Parameters
            // when EltType is set, else the recent logs that the logged-in user object returns for
            // parameterID.
            List<UserLog> logs = new List<UserLog>();
            if (datalogPar.EltType)
            {
                logs = datalogPar.Logs;
            }
            else
            {
                // This path needs Public.LoginUser to be set whenever EltType is false.
                logs = Public.LoginUser.RecentLogs(parameterID);
            }
            return logs;
        }

        /// <summary>
        /// 数据PDF格式模块
        /// </summary>
        /// <param name="fontNormal"></param>
        /// <param name="fontPause"></param>
        /// <param name="fontUp"></param>
        /// <param name="fontDown"></param>
        /// <param name="fontMark"></param>
        /// <param name="fontBatter"></param>
        /// <param name="loggerPar"></param>
        /// <returns></returns>
        private PdfPTable DataTablePDF4Post(Font fontNormal, Font fontPause, Font fontUp, Font fontDown, Font fontMark, Font fontBatter, Parameters loggerPar)
        {
            // fontTemp is picked once per record and shared by all cells of that record. One
            // record's state therefore colours its time, value and extra cells alike.
            Font fontTemp;
            string time = String.Empty;
            PdfPTable table;
            // The code starts from the three-cell layout (time, sensor 1, sensor 2), six groups
            // across for 18 table columns. The branches below replace this table once the real
            // cell count per record is known.
            int column = 3;

            // These are the heading texts for the default layout. Each branch below rebuilds the
            // list to match its cell count, because the heading loop indexes it by position.
            List<String> mean = new List<string>() { T._("时间"), Public.Sensor1Unit, Public.Sensor2Unit };

            table = new PdfPTable(column * 6);
            table.SetWidths(new int[] { 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5 });

            bool flag = false;
            // flag is true only when both the property check and IlluminationAviable hold. It
            // decides whether the third cell of a three-cell record shows illumination instead of
            // sensor 2.
            if (Public.ContainProperty(loggerPar, "IlluminationAviable") && loggerPar.IlluminationAviable) flag = true;

            // column is the number of cells per record in each of the six groups, and the table
            // width is always column * 6.
            column = dataTableColumnNumber(loggerPar);
            // Four cells per record: time, sensor 1, sensor 2 and a narrow unlabelled cell for the
            // illumination symbol. Widths 6, 4, 4, 2 repeat six times for 24 columns.
            if (column == 4)
            {
                table = new PdfPTable(column * 6);
                table.SetWidths(new int[] { 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2 });
                mean = new List<string>(column);
                mean.Add(T._("时间"));
                mean.Add(Public.Sensor1Unit);
                mean.Add(Public.Sensor2Unit);
                mean.Add(string.Empty);
            }
            else if (column == 3 && !flag)
            {
                // Three cells without illumination: time, sensor 1 and sensor 2.
                table = new PdfPTable(column * 6);
                table.SetWidths(new int[] { 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4 });
                mean = new List<string>(column);
                mean.Add(T._("时间"));
                mean.Add(Public.Sensor1Unit);
                mean.Add(Public.Sensor2Unit);
            }
            else if (column == 3 && flag != false)
            {
                // Three cells with illumination: the third cell, headed by an empty string, holds
                // the illumination symbol instead of sensor 2.
                table = new PdfPTable(column * 6);
                table.SetWidths(new int[] { 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4 });
                mean = new List<string>(column);
                mean.Add(T._("时间"));
                mean.Add(Public.Sensor1Unit);
                mean.Add(string.Empty);
            }
            else if (column == 2)
            {
                // Two cells, time and sensor 1, at equal widths across 12 columns.
                table = new PdfPTable(column * 6);
                table.SetWidths(new int[] { 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8 });
                mean = new List<string>(column);
                mean.Add(T._("时间"));
                mean.Add(Public.Sensor1Unit);
            }

            // Fixed heights and no default padding keep every row the same small height; each cell
            // below also sets its own 7.7-point height.
            table.DefaultCell.FixedHeight = 7.8f;
            table.DefaultCell.Padding = 0;
            // The heading row repeats mean across the six groups, and i % column picks the
            // heading. Remainder 1 is the group's first cell (time, with a left border), remainder
            // 0 its last (right border), and anything else a middle cell. For example, with column
            // 4, i = 1, 2, 3, 4 give remainders 1, 2, 3, 0: time, sensor 1, sensor 2, empty. With
            // column 2 only remainders 1 and 0 occur.
            for (int i = 1; i <= column * 6; i++)
            {
                if (i % column == 1)
                {
                    PdfPCell cell = new PdfPCell(new Paragraph(mean[0], fontNormal));
                    cell.Padding = 0.5f;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.FixedHeight = 7.7f;
                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                    table.AddCell(cell);
                }
                else if (i % column == 0)
                {
                    PdfPCell cell = new PdfPCell(new Paragraph(mean[column - 1], fontNormal));
                    cell.Padding = 0.5f;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.FixedHeight = 7.7f;
                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                    table.AddCell(cell);
                }
                else
                {
                    PdfPCell cell = new PdfPCell(new Paragraph(mean[i % column - 1], fontNormal));
                    cell.Padding = 0.5f;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.FixedHeight = 7.7f;
                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER;
                    table.AddCell(cell);
                }
            }
            // This marks the first row as the header, so iTextSharp repeats it at the top of each
            // page the table breaks onto.
            table.HeaderRows = 1;

            // Records are placed in blocks of 600. Within a block, row k of group z shows record j
            // + k + 100 * (z - 1), so each group reads down 100 records before the next group
            // starts. For example, j = 600, k = 5, z = 3 gives record 805.
            int page = 100;
            int laset = page - 1;
            // With no records this loop does not run, and the table holds only the heading row.
            for (int j = 0; j < loggerPar.RecordDT.Rows.Count; j += 6 * page)
            {
                // laset is 99 on both paths, so every block emits exactly 100 table rows, and
                // positions past the last record get blank cells. For example, 650 records make
                // two blocks and 200 rows; in the second block only group 1, rows 0 to 49, hold
                // data.
                if ((j + page) > loggerPar.RecordDT.Rows.Count)
                {
                    laset = 99;
                }

                for (int k = 0; k <= laset; k++)
                {
                    for (int z = 1; z <= 6; z++)
                    {
                        // If the index falls inside the record count, the record is drawn.
                        // Otherwise the else branch adds column blank cells so the row keeps its
                        // full width.
                        if ((j + k + page * (z - 1)) < loggerPar.RecordDT.Rows.Count)
                        {
                            // Value1 is unboxed with a float cast, so that column must hold
                            // single-precision values; this cast is not guarded. Error and USB
                            // markers get the pause font. The single | evaluates both comparisons.
                            if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.ErrorValueSoftware |
                                (float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.USBValueSoftware)
                            {
                                fontTemp = fontPause;
                            }
                            else if ((bool)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Pause"])
                            {
                                // Paused records, and below them low-voltage readings, also take
                                // the pause font before any alarm test.
                                fontTemp = fontPause;
                            }
                            else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.LowValueSoftware)
                            {
                                fontTemp = fontPause;
                            }
                            else if (loggerPar.AlarmModeTempDesc == T._("无报警"))
                            {
                                // When the alarm mode text equals the translated no-alarm text,
                                // the limits are ignored and the normal font is used.
                                fontTemp = fontNormal;
                            }
                            else
                            {
                                // Otherwise Value1 is compared with the first upper and lower
                                // temperature limits. Above the upper limit gives the up font and
                                // below the lower limit the down font; a value equal to a limit
                                // stays normal.
                                if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] > loggerPar.UpperLimitTempValue[0])
                                {
                                    fontTemp = fontUp;
                                }
                                else
                                    if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] < loggerPar.LowerLimitTempValue[0])
                                    {
                                        fontTemp = fontDown;
                                    }
                                    else
                                    {
                                        fontTemp = fontNormal;
                                    }

                                // Sensor 2 limits are checked only when its alarm is enabled, and
                                // only if sensor 1 left the font normal, so a sensor 1 breach
                                // takes precedence. Any exception while reading or casting Value2
                                // leaves the font normal.
                                if (loggerPar.Sensor2AlarmAviable)
                                {
                                    try
                                    {
                                        if (fontTemp == fontNormal)
                                        {
                                            if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"] > loggerPar.UpperLimitHumiValue[0])
                                            {
                                                fontTemp = fontUp;
                                            }
                                            else
                                                if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"] < loggerPar.LowerLimitHumiValue[0])
                                                {
                                                    fontTemp = fontDown;
                                                }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        fontTemp = fontNormal;
                                    }
                                }
                            }

                            // A marked record takes the mark font, overriding every font chosen
                            // above, alarm fonts included.
                            if ((bool)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Mark"])
                            {
                                fontTemp = fontMark;
                            }

                            // For a low-voltage record, setting Color changes the Font object
                            // itself, which is the caller's pause font or mark font. Every later
                            // cell drawn with that object is red as well.
                            if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.LowValueSoftware)
                            {
                                time = "  " + T._("低电压");
                                fontTemp.Color = BaseColor.Red;
                            }

                            // formatCellTime gets this record's time, its index and the previous
                            // record's time. Record 0 has no predecessor, so its own time is
                            // passed as the previous one.
                            if ((j + k + page * (z - 1)) == 0)
                            {
                                time = formatCellTime(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Time"].ToString(), j + k + page * (z - 1), loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Time"].ToString());
                            }
                            else
                            {
                                time = formatCellTime(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Time"].ToString(), j + k + page * (z - 1), loggerPar.RecordDT.Rows[j + k + page * (z - 1) - 1]["Time"].ToString());
                            }

                            // Time is right-aligned and the value cell after it left-aligned, so
                            // the two texts meet at the border between them.
                            PdfPCell cell = new PdfPCell(new Paragraph(time, fontTemp));
                            cell.Padding = 0.5f;
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            cell.FixedHeight = 7.7f;
                            // Borders draw a box around each group: the time cell carries the left
                            // edge, row 0 of a block adds the top edge and row 99 the bottom edge.
                            if (k == 0)
                            {
                                cell.Border = PdfPCell.TOP_BORDER + PdfPCell.LEFT_BORDER;
                            }
                            else if (k == 99)
                            {
                                cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                            }
                            else
                            {
                                cell.Border = PdfPCell.LEFT_BORDER;
                            }
                            table.AddCell(cell);

                            time = String.Empty;

                            // The sensor 1 cell shows a status word instead of a number for pause,
                            // USB, NC and low-voltage records, in that order of priority.
                            // Otherwise Value1 is formatted with Default.OneDecimalPoint.
                            if ((bool)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Pause"])
                            {
                                cell = new PdfPCell(new Paragraph("   " + T._("暂停"), fontTemp));

                            }
                            else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.USBValueSoftware)
                            {
                                cell = new PdfPCell(new Paragraph("   " + T._("USB"), fontTemp));
                            }
                            else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.ErrorValueSoftware)
                            {
                                cell = new PdfPCell(new Paragraph("   " + T._("NC"), fontTemp));
                            }
                            else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"] == Default.LowValueSoftware)
                            {
                                cell = new PdfPCell(new Paragraph("    " + T._("低电压"), fontTemp));
                            }
                            else if (column == 2)
                            {
                                // Leading spaces differ by layout: five with two cells per record
                                // and two otherwise, shifting the left-aligned number within its
                                // column.
                                cell = new PdfPCell(new Paragraph("     " + Convert.ToSingle(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontTemp));
                            }
                            else if (column == 3)
                            {
                                cell = new PdfPCell(new Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontTemp));
                            }
                            else
                            {
                                cell = new PdfPCell(new Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontTemp));
                            }

                            // With two cells per record the value cell is the group's last, so it
                            // carries the right edge. In wider layouts it is a middle cell with
                            // only a top or bottom edge.
                            if (column == 2)
                            {
                                if (k == 0)
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.TOP_BORDER;
                                }
                                else if (k == 99)
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER;
                                }
                            }
                            else if (k == 0)
                            {
                                cell.Border = PdfPCell.TOP_BORDER;
                            }
                            else if (k == 99)
                            {
                                cell.Border = PdfPCell.BOTTOM_BORDER;
                            }
                            else
                            {
                                cell.Border = PdfPCell.NO_BORDER;
                            }


                            cell.Padding = 0.5f;
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                            cell.FixedHeight = 7.7f;
                            table.AddCell(cell);

                            // This is the third cell for the three-cell layout without
                            // illumination. Sensor 2 is shown only when SensorNumberValue is 0 or
                            // 3, and is left blank otherwise.
                            if (column == 3 && !flag)
                            {
                                if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                {
                                    try
                                    {
                                        // Value2 gets the same status words as Value1, except
                                        // pause. If reading or casting Value2 throws, NC is shown
                                        // instead.
                                        if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"] == Default.USBValueSoftware)
                                        {
                                            cell = new PdfPCell(new Paragraph("   " + T._("USB"), fontTemp));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"] == Default.ErrorValueSoftware)
                                        {
                                            cell = new PdfPCell(new Paragraph("   " + T._("NC"), fontTemp));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"] == Default.LowValueSoftware)
                                        {
                                            cell = new PdfPCell(new Paragraph(T._("低电压"), fontTemp));
                                        }
                                        else
                                        {
                                            cell = new PdfPCell(new Paragraph(" " + Convert.ToSingle(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"]).ToString(Default.OneDecimalPoint), fontTemp));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        cell = new PdfPCell(new Paragraph("   " + T._("NC"), fontTemp));
                                    }
                                }
                                else
                                {
                                    cell = new PdfPCell(new Paragraph("   " + string.Empty, fontTemp));
                                }

                                // This cell ends the group, so it carries the right edge, plus the
                                // top or bottom edge on rows 0 and 99.
                                cell.Padding = 0.5f;
                                if (k == 0)
                                {
                                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (k == 99)
                                {
                                    cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                table.AddCell(cell);
                            }
                            else if (column == 3 && flag != false)
                            {
                                // Object.Equals with a string is true only when the Illumination
                                // field holds the string "1". In that case the illumination symbol
                                // is shown; otherwise the cell is empty.
                                if (loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Illumination"].Equals("1"))
                                {
                                    cell = new PdfPCell(new Paragraph(Default.illuminationSymbol, fontTemp));
                                }
                                else
                                {
                                    cell = new PdfPCell(new Paragraph(string.Empty, fontTemp));
                                }

                                cell.Padding = 0.5f;
                                if (k == 0)
                                {
                                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (k == 99)
                                {
                                    cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                table.AddCell(cell);
                            }
                            else if (column > 3)
                            {
                                // For four cells per record, the third cell is sensor 2. It is
                                // blank when SensorNumberValue is not 0 or 3, or when reading
                                // Value2 throws. As a middle cell it gets only a top or bottom
                                // edge.
                                try
                                {
                                    if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                    {
                                        cell = new PdfPCell(new Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Value2"]).ToString(Default.OneDecimalPoint), fontTemp));
                                    }
                                    else
                                    {
                                        cell = new PdfPCell(new Paragraph("   " + string.Empty, fontTemp));
                                    }

                                }
                                catch (Exception)
                                {
                                    cell = new PdfPCell(new Paragraph("   " + string.Empty, fontTemp));
                                }
                                cell.Padding = 0.5f;
                                if (k == 0)
                                {
                                    cell.Border = PdfPCell.TOP_BORDER;
                                }
                                else if (k == 99)
                                {
                                    cell.Border = PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    cell.Border = PdfPCell.NO_BORDER;
                                }
                                table.AddCell(cell);
                            }

                            // The fourth cell closes the group with the illumination symbol,
                            // matched the same way as in the three-cell illumination layout, and
                            // carries the right edge.
                            if (column == 4)
                            {
                                if (loggerPar.RecordDT.Rows[j + k + page * (z - 1)]["Illumination"].Equals("1"))
                                {
                                    cell = new PdfPCell(new Paragraph(Default.illuminationSymbol, fontTemp));
                                }
                                else
                                {
                                    cell = new PdfPCell(new Paragraph(string.Empty, fontTemp));
                                }

                                cell.Padding = 0.5f;
                                if (k == 0)
                                {
                                    cell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (k == 99)
                                {
                                    cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else
                                {
                                    cell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                table.AddCell(cell);
                            }
                        }
                        else
                        {
                            //加入空白行和空白列数据
                            for (int m = 0; m < column; m++)
                            {
                                PdfPCell cell = new PdfPCell(new Paragraph(string.Empty, fontNormal));
                                cell.FixedHeight = 7.7f;
                                cell.Padding = 0.5f;
                                // Blank cells keep the same box borders as data cells: the first
                                // cell has a left edge, the last a right edge, plus a top edge on
                                // row 0 and a bottom edge on row 99. Each group stays outlined
                                // even past the last record.
                                if (k == 0)
                                {
                                    if (m == 0)
                                    {
                                        cell.Border = PdfPCell.TOP_BORDER + PdfPCell.LEFT_BORDER;
                                    }
                                    else if (m == column - 1)
                                    {
                                        cell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        cell.Border = PdfPCell.TOP_BORDER;
                                    }
                                }
                                else if (k == 99)
                                {
                                    if (m == 0)
                                    {
                                        cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                                    }
                                    else if (m == column - 1)
                                    {
                                        cell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        cell.Border = PdfPCell.BOTTOM_BORDER;
                                    }
                                }
                                else
                                {
                                    if (m == 0)
                                    {
                                        cell.Border = PdfPCell.LEFT_BORDER;
                                    }
                                    else if (m == column - 1)
                                    {
                                        cell.Border = PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        cell.Border = PdfPCell.NO_BORDER;
                                    }
                                }
                                table.AddCell(cell);
                            }
                        }
                    }
                }
            }

            // The finished table has column * 6 cells per row: one heading row, then 100 rows for
            // each started block of 600 records.
            return table;
        }
    }
}
