using LanroVel.Consts;
using LanroVel.Models;
using NGettext;
using NLog;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace LanroVel.Utils
{
    /// <summary>
    /// 导出工具类
    /// </summary>
    partial class ExportReport
    {
        /// <summary>
        /// 导出多行程Excel报告
        /// </summary>
        public bool ExportExcelMultiple(List<Parameters> DL, string path, string picPath)
        {
            // Everything up to the file write runs inside this try. Any exception from a device
            // object or NPOI call ends the export with false, and nothing is written.
            try
            {
                string str = string.Empty;
                // HSSFWorkbook writes the binary .xls format. That format allows 256 columns and
                // 65,536 rows per sheet. Any cell or row past those limits throws, and the catch
                // turns it into false.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook();
                // The sheets are created in this order, so the statistics sheet is the first tab.
                // CreateSheet throws if a name matches an existing sheet's name, ignoring case,
                // and the export then returns false.
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.CreateSheet(T._("统计信息"));
                HSSFSheet sheet1 = (HSSFSheet)hssfworkbook.CreateSheet(T._("数据表"));
                HSSFSheet sheet2 = (HSSFSheet)hssfworkbook.CreateSheet(T._("曲线图"));
                // The statistics sheet gives every device two columns, a label column and a value
                // column. 140 widened columns cover up to 70 devices side by side.
                for (int i = 0; i < 140; i++)
                {
                    // Column width is in 1/256 of a character, so 6400 is 25 characters.
                    sheet.SetColumnWidth(i, 6400);
                }
                // Each CreateRow call below uses rowIndex += 1, and that expression has the
                // incremented value. row2 therefore goes on row 1 and row3 on row 2. Adding or
                // removing one of these blocks shifts every later statistics row by one, since no
                // row is placed by a fixed number.
                int rowIndex = 0;
                // The chart image is read in full before anything else depends on it. A missing or
                // locked picPath throws straight into the catch, and no workbook is produced.
                byte[] bytes = File.ReadAllBytes(picPath);
                // The picture is registered as JPEG whatever its actual format. The index returned
                // is what the drawing on the chart sheet refers to.
                int num3 = hssfworkbook.AddPicture(bytes, PictureType.JPEG);
                // One drawing patriarch per sheet holds all its pictures. Only the chart sheet
                // gets one.
                HSSFPatriarch patriarch = (HSSFPatriarch)sheet2.CreateDrawingPatriarch();
                // In HSSF an anchor offset runs from 0 to 1023 across a cell, so 0x3ff puts the
                // right edge at the far edge of column 1. Resize() below then rescales the picture
                // to its own size from the top-left corner at A1.
                HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0x3ff, 0, 0, 0, 1, 3);
                ((HSSFPicture)patriarch.CreatePicture(anchor, num3)).Resize();
                // These five fonts differ only in colour: green, black, red, blue and grey. Each
                // feeds one number style and one date-time style below, so the same colour marks
                // both kinds of cell.
                HSSFFont hssffont = (HSSFFont)hssfworkbook.CreateFont();
                // HSSF colours are indexes into the workbook's fixed palette, so these pick
                // palette entries, not RGB values.
                hssffont.Color = HSSFColor.BrightGreen.Index;
                HSSFFont hssffont1 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont1.Color = HSSFColor.Black.Index;
                HSSFFont hssffont2 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont2.Color = HSSFColor.Red.Index;
                HSSFFont hssffont3 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont3.Color = HSSFColor.Blue.Index;
                HSSFFont hssffont4 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont4.Color = HSSFColor.Grey50Percent.Index;
                // This is the 20-point centred title style used only in row 0.
                HSSFCellStyle hssfcellStyle = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font2 = (HSSFFont)hssfworkbook.CreateFont();
                font2.FontHeightInPoints = 20;
                // In HSSF a weight of 400 is normal and 700 is bold. Values below 400 are allowed
                // by this property but are not bold.
                font2.Boldweight = 400;
                hssfcellStyle.SetFont(font2);
                // Only cell 0 of the merged title region carries the text and the style, so the
                // centring applies across the whole merged width.
                hssfcellStyle.Alignment = HorizontalAlignment.Center;
                // This is the 15-point left style for device headings and section headings.
                HSSFCellStyle hssfcellStyle2 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font3 = (HSSFFont)hssfworkbook.CreateFont();
                font3.FontHeightInPoints = 15;
                font3.Boldweight = 300;
                hssfcellStyle2.SetFont(font3);
                hssfcellStyle2.Alignment = HorizontalAlignment.Left;
                // This red right-aligned 14-point style is not referenced again in this method.
                HSSFCellStyle hssfcellStyle3 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont hssffont5 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont5.Color = HSSFColor.Red.Index;
                hssffont5.FontHeightInPoints = 14;
                hssffont5.Boldweight = 100;
                hssfcellStyle3.SetFont(hssffont5);
                hssfcellStyle3.Alignment = HorizontalAlignment.Right;
                // This is the 14-point centred style used for the creation-time line.
                HSSFCellStyle hssfcellStyle4 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont hssffont6 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont6.FontHeightInPoints = 14;
                hssffont6.Boldweight = 100;
                hssfcellStyle4.SetFont(hssffont6);
                hssfcellStyle4.Alignment = HorizontalAlignment.Center;
                // This is the standard style for every label and value cell on the statistics
                // sheet. Grey style2 replaces it wherever a field is unavailable.
                HSSFCellStyle hssfcellStyle5 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont hssffont7 = (HSSFFont)hssfworkbook.CreateFont();
                hssffont7.FontHeightInPoints = 10;
                hssffont7.Boldweight = 200;
                hssfcellStyle5.SetFont(hssffont7);
                // "0.0" is a built-in format, so no format needs to be added to the workbook. The
                // value cells here mostly receive text, which the format does not change.
                hssfcellStyle5.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                hssfcellStyle5.Alignment = HorizontalAlignment.Left;
                // The date-time pattern is not built in. It is added once through this workbook's
                // DataFormat, and the same index is reused by styles 1 to 5.
                HSSFDataFormat format2 = (HSSFDataFormat)hssfworkbook.CreateDataFormat();
                // All styles and fonts are created once here and shared across cells. An .xls
                // workbook holds at most about 4,000 cell styles, so creating styles inside the
                // per-cell loops could exceed that limit on a large export.
                HSSFCellStyle style1 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                // Styles 1 to 5 share Default.DateTimeFormat and differ only in font colour. Style
                // 2 (grey) is also used below for rows a device does not support.
                style1.DataFormat = format2.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
                style1.Alignment = HorizontalAlignment.Left;
                style1.SetFont(hssffont);
                HSSFCellStyle style2 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style2.DataFormat = format2.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
                style2.Alignment = HorizontalAlignment.Left;
                // The date-time format of style2 does not change the NotApplicable text and labels
                // it receives. Only its grey font shows.
                style2.SetFont(hssffont4);
                HSSFCellStyle style3 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style3.DataFormat = format2.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
                style3.Alignment = HorizontalAlignment.Left;
                style3.SetFont(hssffont2);
                HSSFCellStyle style4 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style4.DataFormat = format2.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
                style4.Alignment = HorizontalAlignment.Left;
                style4.SetFont(hssffont3);
                HSSFCellStyle style5 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style5.DataFormat = format2.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
                style5.Alignment = HorizontalAlignment.Left;
                style5.SetFont(hssffont1);
                // Styles 6 to 10 are the "0.0" counterparts of styles 1 to 5, in the same colours.
                HSSFCellStyle style6 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style6.Alignment = HorizontalAlignment.Left;
                style6.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style6.SetFont(hssffont);
                HSSFCellStyle style7 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style7.Alignment = HorizontalAlignment.Left;
                style7.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style7.SetFont(hssffont4);
                HSSFCellStyle style8 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style8.Alignment = HorizontalAlignment.Left;
                style8.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style8.SetFont(hssffont2);
                HSSFCellStyle style9 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style9.Alignment = HorizontalAlignment.Left;
                style9.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style9.SetFont(hssffont3);
                HSSFCellStyle style10 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style10.Alignment = HorizontalAlignment.Left;
                style10.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style10.SetFont(hssffont1);
                // Styles 11 to 13 use integer format. They are not referenced again in this
                // method.
                HSSFCellStyle style11 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style11.Alignment = HorizontalAlignment.Left;
                style11.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style11.SetFont(hssffont2);
                HSSFCellStyle style12 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style12.Alignment = HorizontalAlignment.Left;
                style12.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style12.SetFont(hssffont3);
                HSSFCellStyle style13 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style13.Alignment = HorizontalAlignment.Left;
                style13.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style13.SetFont(hssffont1);
                // Company and the fields below are set to empty strings so the workbook carries
                // only blank document properties, plus a creation time.
                DocumentSummaryInformation information = PropertySetFactory.CreateDocumentSummaryInformation();
                information.Company = "";
                // Assigning the property set stores it in the workbook. Changing information
                // afterwards has to be followed by reassigning it.
                hssfworkbook.DocumentSummaryInformation = information;
                SummaryInformation information2 = PropertySetFactory.CreateSummaryInformation();
                information2.Author = "";
                information2.ApplicationName = "";
                information2.LastAuthor = "";
                information2.Comments = "";
                information2.Title = "";
                information2.Subject = "";
                // The file's creation property uses local time, not UTC.
                information2.CreateDateTime = DateTime.Now;
                hssfworkbook.SummaryInformation = information2;
                // Every statistics row is built the same way: a label at column 2k and the value
                // at 2k+1 for device k. Device 2, for example, uses columns 4 and 5.
                HSSFRow row1 = (HSSFRow)sheet.CreateRow(rowIndex);
                row1.HeightInPoints = 25f;
                row1.CreateCell(0).SetCellValue(T._("数据报告"));
                // The next line is the first to read DL. A null list throws there, after the
                // picture has already been read, and the method returns false. A null entry in DL
                // fails the same way at its first property read.
                row1.GetCell(0).CellStyle = hssfcellStyle;
                // The title is merged from column 0 to DL.Count * 2. With three devices that is
                // columns 0 to 6, one column past the last value column.
                sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 0, DL.Count * 2));
                HSSFRow row2 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row2.HeightInPoints = 25f;
                // This time is taken separately from CreateDateTime in the summary. The two can
                // differ by the few milliseconds between the calls.
                row2.CreateCell(0).SetCellValue(T._("文件创建于:") + DateTime.Now.ToString(Consts.Default.DateTimeFormat));
                // DateTime.ToString with a custom pattern still takes its separators from the
                // current culture, so this line can read differently on another machine. The text
                // is a string, so no cell date format applies to it.
                row2.GetCell(0).CellStyle = hssfcellStyle4;
                // The creation-time line spans the same columns as the title above.
                sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 0, DL.Count * 2));
                HSSFRow row3 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row3.HeightInPoints = 25f;
                // Device k uses columns 2k and 2k+1, and an .xls sheet ends at column 255. A 129th
                // device would need column 256, so its CreateCell throws and the export returns
                // false.
                for (int num4 = 0; num4 < DL.Count; num4++)
                {
                    // The serial number and trip number are joined with no separator between them.
                    // Devices are numbered from 1 in the heading.
                    row3.CreateCell(num4 * 2).SetCellValue(T._("设备型号") + (num4 + 1).ToString() + ": " + DL[num4].SerialNum + DL[num4].TravelNum);
                    // hssfcellStyle2 sets only the 15-point font, with no colour and no data
                    // format, so headings use the default font colour.
                    row3.GetCell(num4 * 2).CellStyle = hssfcellStyle2;
                    // Each device heading is merged over its own label and value pair of columns.
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num4 * 2, (num4 * 2) + 1));
                }
                HSSFRow row4 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row4.HeightInPoints = 25f;
                for (int num5 = 0; num5 < DL.Count; num5++)
                {
                    // This is a section heading repeated above each device's pair and merged
                    // across it.
                    row4.CreateCell(num5 * 2).SetCellValue(T._("设备信息"));
                    row4.GetCell(num5 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num5 * 2, (num5 * 2) + 1));
                }
                HSSFRow row5 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row5.HeightInPoints = 25f;
                for (int num6 = 0; num6 < DL.Count; num6++)
                {
                    row5.CreateCell(num6 * 2).SetCellValue(T._("设备型号"));
                    row5.CreateCell(1 + (num6 * 2)).SetCellValue(DL[num6].ModelDesc);
                    row5.GetCell(num6 * 2).CellStyle = hssfcellStyle5;
                    row5.GetCell(1 + (num6 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row6 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row6.HeightInPoints = 25f;
                for (int num7 = 0; num7 < DL.Count; num7++)
                {
                    row6.CreateCell(num7 * 2).SetCellValue(T._("记录间隔"));
                    row6.CreateCell(1 + (num7 * 2)).SetCellValue(DL[num7].IntervalDesc);
                    row6.GetCell(num7 * 2).CellStyle = hssfcellStyle5;
                    row6.GetCell(1 + (num7 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row7 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row7.HeightInPoints = 25f;
                for (int num8 = 0; num8 < DL.Count; num8++)
                {
                    row7.CreateCell(num8 * 2).SetCellValue(T._("温度单位"));
                    // The unit comes from Public.Sensor1Unit, not from the device, so every device
                    // shows the same unit.
                    row7.CreateCell(1 + (num8 * 2)).SetCellValue(Public.Sensor1Unit);
                    row7.GetCell(num8 * 2).CellStyle = hssfcellStyle5;
                    row7.GetCell(1 + (num8 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row8 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row8.HeightInPoints = 25f;
                for (int num9 = 0; num9 < DL.Count; num9++)
                {
                    row8.CreateCell(num9 * 2).SetCellValue(T._("传感器类型"));
                    // Only devices whose ModelValue is 0x15 show a sensor type. All others get
                    // NotApplicable in the normal style, not grey.
                    if (DL[num9].ModelValue == 0x15)
                    {
                        row8.CreateCell(1 + (num9 * 2)).SetCellValue(DL[num9].SensorTypeTempDesc);
                    }
                    else
                    {
                        row8.CreateCell(1 + (num9 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    row8.GetCell(num9 * 2).CellStyle = hssfcellStyle5;
                    row8.GetCell(1 + (num9 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row9 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row9.HeightInPoints = 25f;
                for (int num10 = 0; num10 < DL.Count; num10++)
                {
                    // The pattern for every optional setting: when the device reports the field as
                    // available, its description goes in the normal style. Otherwise the label is
                    // kept and the value becomes NotApplicable in grey.
                    if (DL[num10].StartModelAvailable)
                    {
                        row9.CreateCell(num10 * 2).SetCellValue(T._("启动模式"));
                        row9.CreateCell(1 + (num10 * 2)).SetCellValue(DL[num10].StartModelDesc);
                        row9.GetCell(num10 * 2).CellStyle = hssfcellStyle5;
                        row9.GetCell(1 + (num10 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row9.CreateCell(num10 * 2).SetCellValue(T._("启动模式"));
                        row9.CreateCell(1 + (num10 * 2)).SetCellValue(Default.NotApplicable);
                        row9.GetCell(num10 * 2).CellStyle = style2;
                        row9.GetCell(1 + (num10 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row10 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row10.HeightInPoints = 25f;
                for (int num11 = 0; num11 < DL.Count; num11++)
                {
                    if (DL[num11].RepeatedlyStartAvailable)
                    {
                        row10.CreateCell(num11 * 2).SetCellValue(T._("多重启动"));
                        // Even when repeated start is available, only model 0x15 shows its
                        // description. Other models show NotApplicable, but in the normal style.
                        if (DL[num11].ModelValue == 0x15)
                        {
                            row10.CreateCell(1 + (num11 * 2)).SetCellValue(DL[num11].RepeatedlyStartDesc);
                        }
                        else
                        {
                            row10.CreateCell(1 + (num11 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        row10.GetCell(num11 * 2).CellStyle = hssfcellStyle5;
                        row10.GetCell(1 + (num11 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row10.CreateCell(num11 * 2).SetCellValue(T._("多重启动"));
                        row10.CreateCell(1 + (num11 * 2)).SetCellValue(Default.NotApplicable);
                        row10.GetCell(num11 * 2).CellStyle = style2;
                        row10.GetCell(1 + (num11 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row11 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row11.HeightInPoints = 25f;
                for (int num12 = 0; num12 < DL.Count; num12++)
                {
                    row11.CreateCell(num12 * 2).SetCellValue(T._("版本"));
                    row11.CreateCell(1 + (num12 * 2)).SetCellValue(DL[num12].FirmwareVersionDesc);
                    row11.GetCell(num12 * 2).CellStyle = hssfcellStyle5;
                    row11.GetCell(1 + (num12 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row12 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row12.HeightInPoints = 25f;
                for (int num13 = 0; num13 < DL.Count; num13++)
                {
                    row12.CreateCell(num13 * 2).SetCellValue(T._("启动延时"));
                    row12.CreateCell(1 + (num13 * 2)).SetCellValue(DL[num13].DelayTimeDSC);
                    row12.GetCell(num13 * 2).CellStyle = hssfcellStyle5;
                    row12.GetCell(1 + (num13 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row13 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row13.HeightInPoints = 25f;
                for (int num14 = 0; num14 < DL.Count; num14++)
                {
                    if (DL[num14].PauseAllowAvailable)
                    {
                        row13.CreateCell(num14 * 2).SetCellValue(T._("允许暂停"));
                        // Pause is treated like repeated start: available but not model 0x15 still
                        // gives NotApplicable in the normal style.
                        if (DL[num14].ModelValue == 0x15)
                        {
                            row13.CreateCell(1 + (num14 * 2)).SetCellValue(DL[num14].PauseAllowDesc);
                        }
                        else
                        {
                            row13.CreateCell(1 + (num14 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        row13.GetCell(num14 * 2).CellStyle = hssfcellStyle5;
                        row13.GetCell(1 + (num14 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row13.CreateCell(num14 * 2).SetCellValue(T._("允许暂停"));
                        row13.CreateCell(1 + (num14 * 2)).SetCellValue(Default.NotApplicable);
                        row13.GetCell(num14 * 2).CellStyle = style2;
                        row13.GetCell(1 + (num14 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row14 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row14.HeightInPoints = 25f;
                for (int num15 = 0; num15 < DL.Count; num15++)
                {
                    if (DL[num15].TimeZoneAvailable)
                    {
                        row14.CreateCell(num15 * 2).SetCellValue(T._("时区"));
                        row14.CreateCell(1 + (num15 * 2)).SetCellValue(DL[num15].TimeZoneDesc);
                        row14.GetCell(num15 * 2).CellStyle = hssfcellStyle5;
                        row14.GetCell(1 + (num15 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row14.CreateCell(num15 * 2).SetCellValue(T._("时区"));
                        row14.CreateCell(1 + (num15 * 2)).SetCellValue(Default.NotApplicable);
                        row14.GetCell(num15 * 2).CellStyle = style2;
                        row14.GetCell(1 + (num15 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row15 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row15.HeightInPoints = 25f;
                for (int num16 = 0; num16 < DL.Count; num16++)
                {
                    if (DL[num16].ButtonStopAllowAvailable)
                    {
                        row15.CreateCell(num16 * 2).SetCellValue(T._("手动按键停止"));
                        row15.CreateCell(1 + (num16 * 2)).SetCellValue(DL[num16].ButtonStopAllowDesc);
                        row15.GetCell(num16 * 2).CellStyle = hssfcellStyle5;
                        row15.GetCell(1 + (num16 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row15.CreateCell(num16 * 2).SetCellValue(T._("手动按键停止"));
                        row15.CreateCell(1 + (num16 * 2)).SetCellValue(Default.NotApplicable);
                        row15.GetCell(num16 * 2).CellStyle = style2;
                        row15.GetCell(1 + (num16 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row16 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row16.HeightInPoints = 25f;
                for (int num17 = 0; num17 < DL.Count; num17++)
                {
                    if (DL[num17].KeyToneAllowAvailable)
                    {
                        row16.CreateCell(num17 * 2).SetCellValue(T._("按键提示音"));
                        row16.CreateCell(1 + (num17 * 2)).SetCellValue(DL[num17].KeyToneAllowDesc);
                        row16.GetCell(num17 * 2).CellStyle = hssfcellStyle5;
                        row16.GetCell(1 + (num17 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row16.CreateCell(num17 * 2).SetCellValue(T._("按键提示音"));
                        row16.CreateCell(1 + (num17 * 2)).SetCellValue(Default.NotApplicable);
                        row16.GetCell(num17 * 2).CellStyle = style2;
                        row16.GetCell(1 + (num17 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row17 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row17.HeightInPoints = 25f;
                for (int num18 = 0; num18 < DL.Count; num18++)
                {
                    if (DL[num18].AlarmToneAllowAvailable)
                    {
                        row17.CreateCell(num18 * 2).SetCellValue(T._("报警"));
                        row17.CreateCell(1 + (num18 * 2)).SetCellValue(DL[num18].AlarmToneAllowDesc);
                        row17.GetCell(num18 * 2).CellStyle = hssfcellStyle5;
                        row17.GetCell(1 + (num18 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row17.CreateCell(num18 * 2).SetCellValue(T._("报警"));
                        row17.CreateCell(1 + (num18 * 2)).SetCellValue(Default.NotApplicable);
                        row17.GetCell(num18 * 2).CellStyle = style2;
                        row17.GetCell(1 + (num18 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row18 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row18.HeightInPoints = 25f;
                for (int num19 = 0; num19 < DL.Count; num19++)
                {
                    if (DL[num19].StroageModelAvailable)
                    {
                        row18.CreateCell(num19 * 2).SetCellValue(T._("存储方式"));
                        row18.CreateCell(1 + (num19 * 2)).SetCellValue(DL[num19].StroageModelDesc);
                        row18.GetCell(num19 * 2).CellStyle = hssfcellStyle5;
                        row18.GetCell(1 + (num19 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row18.CreateCell(num19 * 2).SetCellValue(T._("存储方式"));
                        row18.CreateCell(1 + (num19 * 2)).SetCellValue(Default.NotApplicable);
                        row18.GetCell(num19 * 2).CellStyle = style2;
                        row18.GetCell(1 + (num19 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row19 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row19.HeightInPoints = 25f;
                for (int num20 = 0; num20 < DL.Count; num20++)
                {
                    if (DL[num20].IntervalShortenedAvailable)
                    {
                        // The label wording depends on whether the device object is a
                        // USBParameters. Both branches choose the label the same way, so the label
                        // does not depend on availability.
                        if (DL[num20] is USBParameters)
                        {
                            row19.CreateCell(num20 * 2).SetCellValue(T._("超限后间隔缩短"));
                        }
                        else
                        {
                            row19.CreateCell(num20 * 2).SetCellValue(T._("超限间隔缩短"));
                        }
                        row19.CreateCell(1 + (num20 * 2)).SetCellValue(DL[num20].IntervalShortenedDesc);
                        row19.GetCell(num20 * 2).CellStyle = hssfcellStyle5;
                        row19.GetCell(1 + (num20 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        if (DL[num20] is USBParameters)
                        {
                            row19.CreateCell(num20 * 2).SetCellValue(T._("超限后间隔缩短"));
                        }
                        else
                        {
                            row19.CreateCell(num20 * 2).SetCellValue(T._("超限间隔缩短"));
                        }
                        row19.CreateCell(1 + (num20 * 2)).SetCellValue(Default.NotApplicable);
                        row19.GetCell(num20 * 2).CellStyle = style2;
                        row19.GetCell(1 + (num20 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row20 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row20.HeightInPoints = 25f;
                for (int num21 = 0; num21 < DL.Count; num21++)
                {
                    row20.CreateCell(num21 * 2).SetCellValue(T._("行程描述"));
                    row20.GetCell(num21 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num21 * 2, (num21 * 2) + 1));
                }
                HSSFRow row21 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row21.HeightInPoints = 25f;
                for (int num22 = 0; num22 < DL.Count; num22++)
                {
                    // The trip number repeats the value already shown in the device heading. It is
                    // hidden here when the device reports it as unavailable.
                    if (DL[num22].TravelNumAvailable)
                    {
                        row21.CreateCell(num22 * 2).SetCellValue(T._("行程编码"));
                        row21.CreateCell(1 + (num22 * 2)).SetCellValue(DL[num22].TravelNum);
                        row21.GetCell(num22 * 2).CellStyle = hssfcellStyle5;
                        row21.GetCell(1 + (num22 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row21.CreateCell(num22 * 2).SetCellValue(T._("行程编码"));
                        row21.CreateCell(1 + (num22 * 2)).SetCellValue(Default.NotApplicable);
                        row21.GetCell(num22 * 2).CellStyle = style2;
                        row21.GetCell(1 + (num22 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row22 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row22.HeightInPoints = 25f;
                for (int num23 = 0; num23 < DL.Count; num23++)
                {
                    // The trip description has no availability check, so every device shows
                    // TravelDesc here.
                    row22.CreateCell(num23 * 2).SetCellValue(T._("行程描述"));
                    row22.CreateCell(1 + (num23 * 2)).SetCellValue(DL[num23].TravelDesc);
                    row22.GetCell(num23 * 2).CellStyle = hssfcellStyle5;
                    row22.GetCell(1 + (num23 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row23 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row23.HeightInPoints = 25f;
                for (int num24 = 0; num24 < DL.Count; num24++)
                {
                    row23.CreateCell(num24 * 2).SetCellValue(T._("统计信息"));
                    row23.GetCell(num24 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num24 * 2, (num24 * 2) + 1));
                }
                HSSFRow row24 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row24.HeightInPoints = 25f;
                for (int num25 = 0; num25 < DL.Count; num25++)
                {
                    row24.CreateCell(num25 * 2).SetCellValue(T._("最大值"));
                    // str is reset for each device because it is shared across all the statistic
                    // rows.
                    str = string.Empty;
                    // A statistic equal to either of the device's unused-value markers for sensor
                    // 1 is shown as NotApplicable instead of a number.
                    if ((DL[num25].MaxTemValue == Public.UnsedUpperSensor1(DL[num25])) || (DL[num25].MaxTemValue == Public.UnsedLowerSensor1(DL[num25])))
                    {
                        // NotApplicable replaces the whole sensor 1 part, unit included.
                        str = Default.NotApplicable;
                    }
                    else
                    {
                        // str is still empty here. If MaxTemDSC is "25.3", the cell starts with
                        // "25.3" followed by Public.Sensor1Unit.
                        str = str + DL[num25].MaxTemDSC + Public.Sensor1Unit;
                    }
                    // The sensor 2 part is appended after "/" only for devices with sensor 2
                    // alarms. The result reads like "<temp><unit1>/<humi><unit2>". When the
                    // temperature was NotApplicable, the cell becomes "NotApplicable/..." with the
                    // humidity part after it.
                    if (DL[num25].Sensor2AlarmAviable)
                    {
                        if ((DL[num25].MaxHumiValue == Public.UnsedUpperSensor2(DL[num25])) || (DL[num25].MaxHumiValue == Public.UnsedLowerSensor2(DL[num25])))
                        {
                            str = str + "/" + Default.NotApplicable;
                        }
                        else
                        {
                            str = str + "/" + DL[num25].MaxHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    // The cell receives text, so the digits shown are exactly those in the
                    // description strings. When a device has no sensor 2 alarms the cell has no
                    // "/", so the same row can mix single and paired readings across devices.
                    row24.CreateCell(1 + (num25 * 2)).SetCellValue(str);
                    row24.GetCell(num25 * 2).CellStyle = hssfcellStyle5;
                    row24.GetCell(1 + (num25 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row25 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row25.HeightInPoints = 25f;
                for (int num26 = 0; num26 < DL.Count; num26++)
                {
                    row25.CreateCell(num26 * 2).SetCellValue(T._("最小值"));
                    str = string.Empty;
                    // The minimum follows the same marker rule and "/" layout as the maximum
                    // above.
                    if ((DL[num26].MinTemValue == Public.UnsedUpperSensor1(DL[num26])) || (DL[num26].MinTemValue == Public.UnsedLowerSensor1(DL[num26])))
                    {
                        str = Default.NotApplicable;
                    }
                    else
                    {
                        str = str + DL[num26].MinTemDSC + Public.Sensor1Unit;
                    }
                    if (DL[num26].Sensor2AlarmAviable)
                    {
                        if ((DL[num26].MinHumiValue == Public.UnsedUpperSensor2(DL[num26])) || (DL[num26].MinHumiValue == Public.UnsedLowerSensor2(DL[num26])))
                        {
                            str = str + "/" + Default.NotApplicable;
                        }
                        else
                        {
                            str = str + "/" + DL[num26].MinHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    row25.CreateCell(1 + (num26 * 2)).SetCellValue(str);
                    row25.GetCell(num26 * 2).CellStyle = hssfcellStyle5;
                    row25.GetCell(1 + (num26 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row26 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row26.HeightInPoints = 25f;
                for (int num27 = 0; num27 < DL.Count; num27++)
                {
                    row26.CreateCell(num27 * 2).SetCellValue(T._("平均值"));
                    str = string.Empty;
                    // The average follows the same marker rule and "/" layout as the maximum
                    // above.
                    if ((DL[num27].AverageTemValue == Public.UnsedUpperSensor1(DL[num27])) || (DL[num27].AverageTemValue == Public.UnsedLowerSensor1(DL[num27])))
                    {
                        str = Default.NotApplicable;
                    }
                    else
                    {
                        str = str + DL[num27].AverageTemDSC + Public.Sensor1Unit;
                    }
                    if (DL[num27].Sensor2AlarmAviable)
                    {
                        if ((DL[num27].AverageHumiValue == Public.UnsedUpperSensor2(DL[num27])) || (DL[num27].AverageHumiValue == Public.UnsedLowerSensor2(DL[num27])))
                        {
                            str = str + "/" + Default.NotApplicable;
                        }
                        else
                        {
                            str = str + "/" + DL[num27].AverageHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    row26.CreateCell(1 + (num27 * 2)).SetCellValue(str);
                    row26.GetCell(num27 * 2).CellStyle = hssfcellStyle5;
                    row26.GetCell(1 + (num27 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row27 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row27.HeightInPoints = 25f;
                for (int num28 = 0; num28 < DL.Count; num28++)
                {
                    if (DL[num28].MKTAvailable)
                    {
                        row27.CreateCell(num28 * 2).SetCellValue(T._("平均动力学温度(MKT)"));
                        // MKT is compared against the lower unused markers of both sensors, not
                        // against the upper ones. Either match hides the value.
                        if ((DL[num28].MKTValue == Public.UnsedLowerSensor1(DL[num28])) || (DL[num28].MKTValue == Public.UnsedLowerSensor2(DL[num28])))
                        {
                            row27.CreateCell(1 + (num28 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // MKT is always shown with the sensor 1 unit.
                            row27.CreateCell(1 + (num28 * 2)).SetCellValue(DL[num28].MKTDSC + Public.Sensor1Unit);
                        }
                        row27.GetCell(num28 * 2).CellStyle = hssfcellStyle5;
                        row27.GetCell(1 + (num28 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row27.CreateCell(num28 * 2).SetCellValue(T._("平均动力学温度(MKT)"));
                        row27.CreateCell(1 + (num28 * 2)).SetCellValue(Default.NotApplicable);
                        row27.GetCell(num28 * 2).CellStyle = style2;
                        row27.GetCell(1 + (num28 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row28 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row28.HeightInPoints = 25f;
                for (int num29 = 0; num29 < DL.Count; num29++)
                {
                    // This row shows the actual stop mode. The next row has the same label but
                    // shows the configured stop mode, and the two are told apart only by their
                    // order.
                    if (DL[num29].StopModeActualAvailable)
                    {
                        row28.CreateCell(num29 * 2).SetCellValue(T._("停止模式"));
                        row28.CreateCell(1 + (num29 * 2)).SetCellValue(DL[num29].StopModeActualDesc);
                        row28.GetCell(num29 * 2).CellStyle = hssfcellStyle5;
                        row28.GetCell(1 + (num29 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row28.CreateCell(num29 * 2).SetCellValue(T._("停止模式"));
                        row28.CreateCell(1 + (num29 * 2)).SetCellValue(Default.NotApplicable);
                        row28.GetCell(num29 * 2).CellStyle = style2;
                        row28.GetCell(1 + (num29 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row29 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row29.HeightInPoints = 25f;
                for (int num30 = 0; num30 < DL.Count; num30++)
                {
                    if (DL[num30].StopModeSetAvailable)
                    {
                        row29.CreateCell(num30 * 2).SetCellValue(T._("停止模式"));
                        row29.CreateCell(1 + (num30 * 2)).SetCellValue(DL[num30].StopModeSetDesc);
                        row29.GetCell(num30 * 2).CellStyle = hssfcellStyle5;
                        row29.GetCell(1 + (num30 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row29.CreateCell(num30 * 2).SetCellValue(T._("停止模式"));
                        row29.CreateCell(1 + (num30 * 2)).SetCellValue(Default.NotApplicable);
                        row29.GetCell(num30 * 2).CellStyle = style2;
                        row29.GetCell(1 + (num30 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row30 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row30.HeightInPoints = 25f;
                for (int num31 = 0; num31 < DL.Count; num31++)
                {
                    row30.CreateCell(num31 * 2).SetCellValue(T._("数据点数"));
                    // The record count is written as text, not as a number, so Excel will not sum
                    // it.
                    row30.CreateCell(1 + (num31 * 2)).SetCellValue(DL[num31].RecordsNumberActual.ToString());
                    row30.GetCell(num31 * 2).CellStyle = hssfcellStyle5;
                    row30.GetCell(1 + (num31 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row31 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row31.HeightInPoints = 25f;
                for (int num32 = 0; num32 < DL.Count; num32++)
                {
                    row31.CreateCell(num32 * 2).SetCellValue(T._("首条记录时间"));
                    row31.CreateCell(1 + (num32 * 2)).SetCellValue(DL[num32].FirstRecordTimeDSC);
                    row31.GetCell(num32 * 2).CellStyle = hssfcellStyle5;
                    row31.GetCell(1 + (num32 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row32 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row32.HeightInPoints = 25f;
                for (int num33 = 0; num33 < DL.Count; num33++)
                {
                    row32.CreateCell(num33 * 2).SetCellValue(T._("末条记录时间"));
                    row32.CreateCell(1 + (num33 * 2)).SetCellValue(DL[num33].LastRecordTIimeDSC);
                    row32.GetCell(num33 * 2).CellStyle = hssfcellStyle5;
                    row32.GetCell(1 + (num33 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row33 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row33.HeightInPoints = 25f;
                for (int num34 = 0; num34 < DL.Count; num34++)
                {
                    row33.CreateCell(num34 * 2).SetCellValue(T._("记录时长"));
                    row33.CreateCell(1 + (num34 * 2)).SetCellValue(DL[num34].ElapsedTimeDesc);
                    row33.GetCell(num34 * 2).CellStyle = hssfcellStyle5;
                    row33.GetCell(1 + (num34 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row34 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row34.HeightInPoints = 25f;
                for (int num35 = 0; num35 < DL.Count; num35++)
                {
                    // The first-alarm times exist only for DeviceProtocolMode 0. Any other mode
                    // shows NotApplicable in grey.
                    if (DL[num35].DeviceProtocolMode == 0)
                    {
                        row34.CreateCell(num35 * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
                        row34.CreateCell(1 + (num35 * 2)).SetCellValue(DL[num35].FirstTiggeredTempDSC);
                        row34.GetCell(num35 * 2).CellStyle = hssfcellStyle5;
                        row34.GetCell(1 + (num35 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row34.CreateCell(num35 * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
                        row34.CreateCell(1 + (num35 * 2)).SetCellValue(Default.NotApplicable);
                        row34.GetCell(num35 * 2).CellStyle = style2;
                        row34.GetCell(1 + (num35 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row35 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row35.HeightInPoints = 25f;
                for (int num36 = 0; num36 < DL.Count; num36++)
                {
                    if (DL[num36].DeviceProtocolMode == 0)
                    {
                        row35.CreateCell(num36 * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                        row35.CreateCell(1 + (num36 * 2)).SetCellValue(DL[num36].FirstTiggeredHumiDSC);
                        row35.GetCell(num36 * 2).CellStyle = hssfcellStyle5;
                        row35.GetCell(1 + (num36 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row35.CreateCell(num36 * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                        row35.CreateCell(1 + (num36 * 2)).SetCellValue(Default.NotApplicable);
                        row35.GetCell(num36 * 2).CellStyle = style2;
                        row35.GetCell(1 + (num36 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row36 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row36.HeightInPoints = 25f;
                for (int num37 = 0; num37 < DL.Count; num37++)
                {
                    row36.CreateCell(num37 * 2).SetCellValue(T._("报警"));
                    row36.GetCell(num37 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num37 * 2, (num37 * 2) + 1));
                }
                HSSFRow row37 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row37.HeightInPoints = 25f;
                for (int num38 = 0; num38 < DL.Count; num38++)
                {
                    // The limit rows index the limit arrays by level. Index 2 is level 3, index 1
                    // is level 2 and index 0 is level 1, for both upper and lower limits.
                    if (DL[num38].DeviceProtocolMode == 0)
                    {
                        // With protocol mode 0, alarm mode 0 or 1 sets NotApplicable before any
                        // index is read, so a short array does no harm in those modes. From mode 2
                        // up, UpperLimitTempValue needs at least three entries. A shorter array
                        // throws and the export returns false.
                        row37.CreateCell(num38 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        // An AlarmModeTempValue of 0 hides every temperature limit. A value of 1
                        // hides levels 2 and 3, so only level 1 shows.
                        if (DL[num38].AlarmModeTempValue == 0)
                        {
                            row37.CreateCell(1 + (num38 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num38].AlarmModeTempValue == 1)
                        {
                            row37.CreateCell(1 + (num38 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num38].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[num38])) || (DL[num38].UpperLimitTempValue[2] == Public.UnsedLowerSensor1(DL[num38])))
                        {
                            row37.CreateCell(1 + (num38 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // Temperature limits are formatted with Default.OneDecimalPoint and
                            // the sensor 1 unit.
                            row37.CreateCell(1 + (num38 * 2)).SetCellValue(DL[num38].UpperLimitTempValue[2].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        // Inside protocol mode 0 the pair keeps the normal style, even when the
                        // value is NotApplicable. Grey marks only devices outside protocol mode 0.
                        row37.GetCell(num38 * 2).CellStyle = hssfcellStyle5;
                        row37.GetCell(1 + (num38 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row37.CreateCell(num38 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        row37.CreateCell(1 + (num38 * 2)).SetCellValue(Default.NotApplicable);
                        row37.GetCell(num38 * 2).CellStyle = style2;
                        row37.GetCell(1 + (num38 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row38 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row38.HeightInPoints = 25f;
                for (int num39 = 0; num39 < DL.Count; num39++)
                {
                    if (DL[num39].DeviceProtocolMode == 0)
                    {
                        row38.CreateCell(num39 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[num39].AlarmModeTempValue == 0)
                        {
                            row38.CreateCell(1 + (num39 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num39].AlarmModeTempValue == 1)
                        {
                            row38.CreateCell(1 + (num39 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num39].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num39])) || (DL[num39].UpperLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num39])))
                        {
                            row38.CreateCell(1 + (num39 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // ToString with a format string follows the current culture, so the
                            // decimal separator in these limits depends on the machine's settings.
                            row38.CreateCell(1 + (num39 * 2)).SetCellValue(DL[num39].UpperLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row38.GetCell(num39 * 2).CellStyle = hssfcellStyle5;
                        row38.GetCell(1 + (num39 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row38.CreateCell(num39 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        row38.CreateCell(1 + (num39 * 2)).SetCellValue(Default.NotApplicable);
                        row38.GetCell(num39 * 2).CellStyle = style2;
                        row38.GetCell(1 + (num39 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row39 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row39.HeightInPoints = 25f;
                for (int num40 = 0; num40 < DL.Count; num40++)
                {
                    if (DL[num40].DeviceProtocolMode == 0)
                    {
                        row39.CreateCell(num40 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        // Level 1 is shown in alarm modes 1 and above, unlike levels 2 and 3,
                        // which need at least mode 2.
                        if (DL[num40].AlarmModeTempValue == 0)
                        {
                            row39.CreateCell(1 + (num40 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num40].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num40])) || (DL[num40].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num40])))
                        {
                            row39.CreateCell(1 + (num40 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row39.CreateCell(1 + (num40 * 2)).SetCellValue(DL[num40].UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row39.GetCell(num40 * 2).CellStyle = hssfcellStyle5;
                        row39.GetCell(1 + (num40 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        // Outside protocol mode 0 the level-1 upper limit is still shown, checked
                        // only against the unused markers and not against the alarm mode.
                        row39.CreateCell(num40 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        // This reads UpperLimitTempValue[0] for every device outside protocol mode
                        // 0, whatever its alarm mode. Those devices therefore need at least one
                        // entry in the array.
                        if ((DL[num40].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num40])) || (DL[num40].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num40])))
                        {
                            row39.CreateCell(1 + (num40 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row39.CreateCell(1 + (num40 * 2)).SetCellValue(DL[num40].UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row39.GetCell(num40 * 2).CellStyle = hssfcellStyle5;
                        row39.GetCell(1 + (num40 * 2)).CellStyle = hssfcellStyle5;
                    }
                }
                HSSFRow row40 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row40.HeightInPoints = 25f;
                for (int num41 = 0; num41 < DL.Count; num41++)
                {
                    // Unlike the single-limit rows, this row checks neither DeviceProtocolMode nor
                    // the unused markers. Whatever the two level-1 limits hold is printed once the
                    // alarm mode is 2 or higher.
                    row40.CreateCell(num41 * 2).SetCellValue(T._("理想区域"));
                    // The ideal zone runs from the level-1 lower limit to the level-1 upper limit.
                    // It is hidden in alarm modes 0 and 1. A range of 2 to 8 reads "<label>:2 <to>
                    // 8<unit>".
                    if ((DL[num41].AlarmModeTempValue == 0) || (DL[num41].AlarmModeTempValue == 1))
                    {
                        row40.CreateCell(1 + (num41 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else
                    {
                        // These two limits use plain ToString, not OneDecimalPoint, so their
                        // decimals follow the value itself.
                        row40.CreateCell(1 + (num41 * 2)).SetCellValue(T._("理想区域") + ":" + DL[num41].LowerLimitTempValue[0].ToString() + " " + T._("至") + " " + DL[num41].UpperLimitTempValue[0].ToString() + Public.Sensor1Unit);
                    }
                    row40.GetCell(num41 * 2).CellStyle = hssfcellStyle5;
                    row40.GetCell(1 + (num41 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row41 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row41.HeightInPoints = 25f;
                for (int num42 = 0; num42 < DL.Count; num42++)
                {
                    if (DL[num42].DeviceProtocolMode == 0)
                    {
                        row41.CreateCell(num42 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[num42].AlarmModeTempValue == 0)
                        {
                            row41.CreateCell(1 + (num42 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num42].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num42])) || (DL[num42].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num42])))
                        {
                            row41.CreateCell(1 + (num42 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row41.CreateCell(1 + (num42 * 2)).SetCellValue(DL[num42].LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row41.GetCell(num42 * 2).CellStyle = hssfcellStyle5;
                        row41.GetCell(1 + (num42 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        // Like the level-1 upper limit, the level-1 lower limit is shown outside
                        // protocol mode 0 as long as it is not an unused marker.
                        row41.CreateCell(num42 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if ((DL[num42].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num42])) || (DL[num42].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num42])))
                        {
                            row41.CreateCell(1 + (num42 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row41.CreateCell(1 + (num42 * 2)).SetCellValue(DL[num42].LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row41.GetCell(num42 * 2).CellStyle = hssfcellStyle5;
                        row41.GetCell(1 + (num42 * 2)).CellStyle = hssfcellStyle5;
                    }
                }
                HSSFRow row42 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row42.HeightInPoints = 25f;
                for (int num43 = 0; num43 < DL.Count; num43++)
                {
                    if (DL[num43].DeviceProtocolMode == 0)
                    {
                        row42.CreateCell(num43 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[num43].AlarmModeTempValue == 0)
                        {
                            row42.CreateCell(1 + (num43 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num43].AlarmModeTempValue == 1)
                        {
                            row42.CreateCell(1 + (num43 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num43].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num43]))
                        {
                            row42.CreateCell(1 + (num43 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row42.CreateCell(1 + (num43 * 2)).SetCellValue(DL[num43].LowerLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                        }
                        row42.GetCell(num43 * 2).CellStyle = hssfcellStyle5;
                        row42.GetCell(1 + (num43 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row42.CreateCell(num43 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        row42.CreateCell(1 + (num43 * 2)).SetCellValue(Default.NotApplicable);
                        row42.GetCell(num43 * 2).CellStyle = style2;
                        row42.GetCell(1 + (num43 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row43 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row43.HeightInPoints = 25f;
                for (int num44 = 0; num44 < DL.Count; num44++)
                {
                    // The sensor 2 label is written before the branch, so devices without sensor 2
                    // alarms still get the label, in grey with a NotApplicable value.
                    row43.CreateCell(num44 * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    // Every sensor 2 row reads only index 0 of its sensor 2 arrays. This report
                    // gives sensor 2 one upper level and one lower level.
                    if (DL[num44].Sensor2AlarmAviable)
                    {
                        // The sensor 2 limits follow the temperature alarm mode. They are hidden
                        // when AlarmModeTempValue is 0.
                        if (DL[num44].AlarmModeTempValue == 0)
                        {
                            row43.CreateCell(1 + (num44 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num44].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num44])) || (DL[num44].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num44])))
                        {
                            row43.CreateCell(1 + (num44 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // Sensor 2 limits are formatted with Default.Integer, so they show no
                            // decimals.
                            row43.CreateCell(1 + (num44 * 2)).SetCellValue(DL[num44].UpperLimitHumiValue[0].ToString(Default.Integer) + Public.Sensor2Unit);
                        }
                        row43.GetCell(num44 * 2).CellStyle = hssfcellStyle5;
                        row43.GetCell(1 + (num44 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row43.CreateCell(1 + (num44 * 2)).SetCellValue(Default.NotApplicable);
                        row43.GetCell(num44 * 2).CellStyle = style2;
                        row43.GetCell(1 + (num44 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row44 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row44.HeightInPoints = 25f;
                for (int num45 = 0; num45 < DL.Count; num45++)
                {
                    row44.CreateCell(num45 * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (DL[num45].Sensor2AlarmAviable)
                    {
                        if (DL[num45].AlarmModeTempValue == 0)
                        {
                            row44.CreateCell(1 + (num45 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num45].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num45])) || (DL[num45].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num45])))
                        {
                            row44.CreateCell(1 + (num45 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row44.CreateCell(1 + (num45 * 2)).SetCellValue(DL[num45].LowerLimitHumiValue[0].ToString(Default.Integer) + Public.Sensor2Unit);
                        }
                        row44.GetCell(num45 * 2).CellStyle = hssfcellStyle5;
                        row44.GetCell(1 + (num45 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row44.CreateCell(1 + (num45 * 2)).SetCellValue(Default.NotApplicable);
                        row44.GetCell(num45 * 2).CellStyle = style2;
                        row44.GetCell(1 + (num45 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row45 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row45.HeightInPoints = 25f;
                for (int num46 = 0; num46 < DL.Count; num46++)
                {
                    // This heading repeats the text of the limit section's heading. The limit,
                    // delay, event and status sections all use this same heading and are told
                    // apart only by their position. The alarm-tone setting row also uses the same
                    // text as its label.
                    row45.CreateCell(num46 * 2).SetCellValue(T._("报警"));
                    row45.GetCell(num46 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num46 * 2, (num46 * 2) + 1));
                }
                HSSFRow row46 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row46.HeightInPoints = 25f;
                for (int num47 = 0; num47 < DL.Count; num47++)
                {
                    // In the delay rows the label is written once before the protocol check.
                    // Non-zero protocol modes put only a grey NotApplicable in the value cell.
                    row46.CreateCell(num47 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                    if (DL[num47].DeviceProtocolMode == 0)
                    {
                        if (DL[num47].AlarmModeTempValue == 0)
                        {
                            row46.CreateCell(1 + (num47 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num47].AlarmModeTempValue == 1)
                        {
                            row46.CreateCell(1 + (num47 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num47].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[num47])) || (DL[num47].UpperLimitTempValue[2] == Public.UnsedLowerSensor1(DL[num47])))
                        {
                            row46.CreateCell(1 + (num47 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // The delay description is taken from the array slot at the same level
                            // index as the limit that was checked.
                            row46.CreateCell(1 + (num47 * 2)).SetCellValue(DL[num47].AlarmDelayUpperTempDesc[2]);
                        }
                        row46.GetCell(num47 * 2).CellStyle = hssfcellStyle5;
                        row46.GetCell(1 + (num47 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row46.CreateCell(1 + (num47 * 2)).SetCellValue(Default.NotApplicable);
                        row46.GetCell(num47 * 2).CellStyle = style2;
                        row46.GetCell(1 + (num47 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row47 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row47.HeightInPoints = 25f;
                for (int num48 = 0; num48 < DL.Count; num48++)
                {
                    row47.CreateCell(num48 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                    if (DL[num48].DeviceProtocolMode == 0)
                    {
                        if (DL[num48].AlarmModeTempValue == 0)
                        {
                            row47.CreateCell(1 + (num48 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num48].AlarmModeTempValue == 1)
                        {
                            row47.CreateCell(1 + (num48 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num48].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num48])) || (DL[num48].UpperLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num48])))
                        {
                            row47.CreateCell(1 + (num48 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row47.CreateCell(1 + (num48 * 2)).SetCellValue(DL[num48].AlarmDelayUpperTempDesc[1]);
                        }
                        row47.GetCell(num48 * 2).CellStyle = hssfcellStyle5;
                        row47.GetCell(1 + (num48 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row47.CreateCell(1 + (num48 * 2)).SetCellValue(Default.NotApplicable);
                        row47.GetCell(num48 * 2).CellStyle = style2;
                        row47.GetCell(1 + (num48 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row48 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row48.HeightInPoints = 25f;
                for (int num49 = 0; num49 < DL.Count; num49++)
                {
                    row48.CreateCell(num49 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                    if (DL[num49].DeviceProtocolMode == 0)
                    {
                        if (DL[num49].AlarmModeTempValue == 0)
                        {
                            row48.CreateCell(1 + (num49 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num49].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num49])) || (DL[num49].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num49])))
                        {
                            row48.CreateCell(1 + (num49 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row48.CreateCell(1 + (num49 * 2)).SetCellValue(DL[num49].AlarmDelayUpperTempDesc[0]);
                        }
                        row48.GetCell(num49 * 2).CellStyle = hssfcellStyle5;
                        row48.GetCell(1 + (num49 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        // Unlike the level-1 limit row, the level-1 delay is not shown outside
                        // protocol mode 0. Its value there is a grey NotApplicable.
                        row48.CreateCell(1 + (num49 * 2)).SetCellValue(Default.NotApplicable);
                        row48.GetCell(num49 * 2).CellStyle = style2;
                        row48.GetCell(1 + (num49 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row49 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row49.HeightInPoints = 25f;
                for (int num50 = 0; num50 < DL.Count; num50++)
                {
                    row49.CreateCell(num50 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                    if (DL[num50].DeviceProtocolMode == 0)
                    {
                        if (DL[num50].AlarmModeTempValue == 0)
                        {
                            row49.CreateCell(1 + (num50 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num50].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num50])) || (DL[num50].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num50])))
                        {
                            row49.CreateCell(1 + (num50 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row49.CreateCell(1 + (num50 * 2)).SetCellValue(DL[num50].AlarmDelayLowerTempDesc[0]);
                        }
                        row49.GetCell(num50 * 2).CellStyle = hssfcellStyle5;
                        row49.GetCell(1 + (num50 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row49.CreateCell(1 + (num50 * 2)).SetCellValue(Default.NotApplicable);
                        row49.GetCell(num50 * 2).CellStyle = style2;
                        row49.GetCell(1 + (num50 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row50 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row50.HeightInPoints = 25f;
                for (int num51 = 0; num51 < DL.Count; num51++)
                {
                    row50.CreateCell(num51 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                    if (DL[num51].DeviceProtocolMode == 0)
                    {
                        if (DL[num51].AlarmModeTempValue == 0)
                        {
                            row50.CreateCell(1 + (num51 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num51].AlarmModeTempValue == 1)
                        {
                            row50.CreateCell(1 + (num51 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num51].LowerLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num51])) || (DL[num51].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num51])))
                        {
                            row50.CreateCell(1 + (num51 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row50.CreateCell(1 + (num51 * 2)).SetCellValue(DL[num51].AlarmDelayLowerTempDesc[1]);
                        }
                        row50.GetCell(num51 * 2).CellStyle = hssfcellStyle5;
                        row50.GetCell(1 + (num51 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row50.CreateCell(1 + (num51 * 2)).SetCellValue(Default.NotApplicable);
                        row50.GetCell(num51 * 2).CellStyle = style2;
                        row50.GetCell(1 + (num51 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row51 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row51.HeightInPoints = 25f;
                for (int num52 = 0; num52 < DL.Count; num52++)
                {
                    row51.CreateCell(num52 * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    // The sensor 2 delay rows test DeviceProtocolMode, not Sensor2AlarmAviable,
                    // and they need alarm mode 2 or higher. The sensor 2 limit rows instead need
                    // sensor 2 alarm support and alarm mode 1 or higher. A device can therefore
                    // show a sensor 2 limit with a NotApplicable delay beside it.
                    if (DL[num52].DeviceProtocolMode == 0)
                    {
                        if (DL[num52].AlarmModeTempValue == 0)
                        {
                            row51.CreateCell(1 + (num52 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num52].AlarmModeTempValue == 1)
                        {
                            row51.CreateCell(1 + (num52 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num52].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num52])) || (DL[num52].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num52])))
                        {
                            row51.CreateCell(1 + (num52 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // Only index 0 of the sensor 2 delay array is read, which matches the
                            // single sensor 2 level in the limit rows.
                            row51.CreateCell(1 + (num52 * 2)).SetCellValue(DL[num52].AlarmDelayUpperHumiDesc[0]);
                        }
                        row51.GetCell(num52 * 2).CellStyle = hssfcellStyle5;
                        row51.GetCell(1 + (num52 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row51.CreateCell(1 + (num52 * 2)).SetCellValue(Default.NotApplicable);
                        row51.GetCell(num52 * 2).CellStyle = style2;
                        row51.GetCell(1 + (num52 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row52 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row52.HeightInPoints = 25f;
                for (int num53 = 0; num53 < DL.Count; num53++)
                {
                    row52.CreateCell(num53 * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (DL[num53].DeviceProtocolMode == 0)
                    {
                        if (DL[num53].AlarmModeTempValue == 0)
                        {
                            row52.CreateCell(1 + (num53 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num53].AlarmModeTempValue == 1)
                        {
                            row52.CreateCell(1 + (num53 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num53].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num53])) || (DL[num53].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num53])))
                        {
                            row52.CreateCell(1 + (num53 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row52.CreateCell(1 + (num53 * 2)).SetCellValue(DL[num53].AlarmDelayLowerHumiDesc[0]);
                        }
                        row52.GetCell(num53 * 2).CellStyle = hssfcellStyle5;
                        row52.GetCell(1 + (num53 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row52.CreateCell(1 + (num53 * 2)).SetCellValue(Default.NotApplicable);
                        row52.GetCell(num53 * 2).CellStyle = style2;
                        row52.GetCell(1 + (num53 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row53 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row53.HeightInPoints = 25f;
                for (int num54 = 0; num54 < DL.Count; num54++)
                {
                    // Each section heading is merged over the device's two columns like the
                    // earlier headings.
                    row53.CreateCell(num54 * 2).SetCellValue(T._("超限时长"));
                    row53.GetCell(num54 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num54 * 2, (num54 * 2) + 1));
                }
                HSSFRow row54 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row54.HeightInPoints = 25f;
                for (int num55 = 0; num55 < DL.Count; num55++)
                {
                    row54.CreateCell(num55 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                    // Unlike the limit and delay rows, the duration rows compare an upper limit
                    // only with the upper unused marker. A lower limit is compared only with the
                    // lower marker.
                    if (DL[num55].DeviceProtocolMode == 0)
                    {
                        if (DL[num55].AlarmModeTempValue == 0)
                        {
                            row54.CreateCell(1 + (num55 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num55].AlarmModeTempValue == 1)
                        {
                            row54.CreateCell(1 + (num55 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num55].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[num55]))
                        {
                            row54.CreateCell(1 + (num55 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row54.CreateCell(1 + (num55 * 2)).SetCellValue(DL[num55].TotalTimeUpTempDesc[2]);
                        }
                        row54.GetCell(num55 * 2).CellStyle = hssfcellStyle5;
                        row54.GetCell(1 + (num55 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row54.CreateCell(1 + (num55 * 2)).SetCellValue(Default.NotApplicable);
                        row54.GetCell(num55 * 2).CellStyle = style2;
                        row54.GetCell(1 + (num55 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row55 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row55.HeightInPoints = 25f;
                for (int num56 = 0; num56 < DL.Count; num56++)
                {
                    row55.CreateCell(num56 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                    if (DL[num56].DeviceProtocolMode == 0)
                    {
                        if (DL[num56].AlarmModeTempValue == 0)
                        {
                            row55.CreateCell(1 + (num56 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num56].AlarmModeTempValue == 1)
                        {
                            row55.CreateCell(1 + (num56 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num56].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num56]))
                        {
                            row55.CreateCell(1 + (num56 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row55.CreateCell(1 + (num56 * 2)).SetCellValue(DL[num56].TotalTimeUpTempDesc[1]);
                        }
                        row55.GetCell(num56 * 2).CellStyle = hssfcellStyle5;
                        row55.GetCell(1 + (num56 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row55.CreateCell(1 + (num56 * 2)).SetCellValue(Default.NotApplicable);
                        row55.GetCell(num56 * 2).CellStyle = style2;
                        row55.GetCell(1 + (num56 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row56 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row56.HeightInPoints = 25f;
                for (int num57 = 0; num57 < DL.Count; num57++)
                {
                    row56.CreateCell(num57 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                    if (DL[num57].DeviceProtocolMode == 0)
                    {
                        if (DL[num57].AlarmModeTempValue == 0)
                        {
                            row56.CreateCell(1 + (num57 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num57].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num57]))
                        {
                            row56.CreateCell(1 + (num57 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row56.CreateCell(1 + (num57 * 2)).SetCellValue(DL[num57].TotalTimeUpTempDesc[0]);
                        }
                        row56.GetCell(num57 * 2).CellStyle = hssfcellStyle5;
                        row56.GetCell(1 + (num57 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        // Outside protocol mode 0 the level-1 over-limit duration is shown without
                        // any alarm mode or marker check.
                        row56.CreateCell(1 + (num57 * 2)).SetCellValue(DL[num57].TotalTimeUpTempDesc[0]);
                        row56.GetCell(num57 * 2).CellStyle = hssfcellStyle5;
                        row56.GetCell(1 + (num57 * 2)).CellStyle = hssfcellStyle5;
                    }
                }
                HSSFRow row57 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row57.HeightInPoints = 25f;
                for (int num58 = 0; num58 < DL.Count; num58++)
                {
                    // This label repeats the one on the ideal-zone range row in the limit section.
                    // Here the value is ReasonableTimeTempDSC instead of a range.
                    row57.CreateCell(num58 * 2).SetCellValue(T._("理想区域"));
                    // The time in the ideal zone is shown whenever the alarm mode is not 0.
                    // Outside protocol mode 0 it is shown unconditionally.
                    if (DL[num58].DeviceProtocolMode == 0)
                    {
                        if (DL[num58].AlarmModeTempValue == 0)
                        {
                            row57.CreateCell(1 + (num58 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // The ideal-zone range row is hidden in alarm mode 1 too. In mode 1
                            // this time therefore appears with no range shown above it.
                            row57.CreateCell(1 + (num58 * 2)).SetCellValue(DL[num58].ReasonableTimeTempDSC);
                        }
                        row57.GetCell(num58 * 2).CellStyle = hssfcellStyle5;
                        row57.GetCell(1 + (num58 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row57.CreateCell(1 + (num58 * 2)).SetCellValue(DL[num58].ReasonableTimeTempDSC);
                        row57.GetCell(num58 * 2).CellStyle = hssfcellStyle5;
                        row57.GetCell(1 + (num58 * 2)).CellStyle = hssfcellStyle5;
                    }
                }
                HSSFRow row58 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row58.HeightInPoints = 25f;
                for (int num59 = 0; num59 < DL.Count; num59++)
                {
                    row58.CreateCell(num59 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                    if (DL[num59].DeviceProtocolMode == 0)
                    {
                        if (DL[num59].AlarmModeTempValue == 0)
                        {
                            row58.CreateCell(1 + (num59 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num59].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num59]))
                        {
                            row58.CreateCell(1 + (num59 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row58.CreateCell(1 + (num59 * 2)).SetCellValue(DL[num59].TotalTimeDownTempDesc[0]);
                        }
                        row58.GetCell(num59 * 2).CellStyle = hssfcellStyle5;
                        row58.GetCell(1 + (num59 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        // Outside protocol mode 0 the level-1 under-limit duration is shown
                        // unconditionally, mirroring the upper duration.
                        row58.CreateCell(1 + (num59 * 2)).SetCellValue(DL[num59].TotalTimeDownTempDesc[0]);
                        row58.GetCell(num59 * 2).CellStyle = hssfcellStyle5;
                        row58.GetCell(1 + (num59 * 2)).CellStyle = hssfcellStyle5;
                    }
                }
                HSSFRow row59 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row59.HeightInPoints = 25f;
                for (int num60 = 0; num60 < DL.Count; num60++)
                {
                    row59.CreateCell(num60 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                    if (DL[num60].DeviceProtocolMode == 0)
                    {
                        if (DL[num60].AlarmModeTempValue == 0)
                        {
                            row59.CreateCell(1 + (num60 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num60].AlarmModeTempValue == 1)
                        {
                            row59.CreateCell(1 + (num60 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num60].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num60]))
                        {
                            row59.CreateCell(1 + (num60 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row59.CreateCell(1 + (num60 * 2)).SetCellValue(DL[num60].TotalTimeDownTempDesc[1]);
                        }
                        row59.GetCell(num60 * 2).CellStyle = hssfcellStyle5;
                        row59.GetCell(1 + (num60 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row59.CreateCell(1 + (num60 * 2)).SetCellValue(Default.NotApplicable);
                        row59.GetCell(num60 * 2).CellStyle = style2;
                        row59.GetCell(1 + (num60 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row60 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row60.HeightInPoints = 25f;
                for (int num61 = 0; num61 < DL.Count; num61++)
                {
                    row60.CreateCell(num61 * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    // The sensor 2 durations need both sensor 2 alarm support and an alarm mode of
                    // at least 2.
                    if (DL[num61].Sensor2AlarmAviable)
                    {
                        if (DL[num61].AlarmModeTempValue == 0)
                        {
                            row60.CreateCell(1 + (num61 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num61].AlarmModeTempValue == 1)
                        {
                            row60.CreateCell(1 + (num61 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num61].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num61])) || (DL[num61].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num61])))
                        {
                            row60.CreateCell(1 + (num61 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row60.CreateCell(1 + (num61 * 2)).SetCellValue(DL[num61].TotalTimeUpHumiDesc[0]);
                        }
                        row60.GetCell(num61 * 2).CellStyle = hssfcellStyle5;
                        row60.GetCell(1 + (num61 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row60.CreateCell(1 + (num61 * 2)).SetCellValue(Default.NotApplicable);
                        row60.GetCell(num61 * 2).CellStyle = style2;
                        row60.GetCell(1 + (num61 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row61 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row61.HeightInPoints = 25f;
                for (int num62 = 0; num62 < DL.Count; num62++)
                {
                    row61.CreateCell(num62 * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (DL[num62].Sensor2AlarmAviable)
                    {
                        if (DL[num62].AlarmModeTempValue == 0)
                        {
                            row61.CreateCell(1 + (num62 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num62].AlarmModeTempValue == 1)
                        {
                            row61.CreateCell(1 + (num62 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num62].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num62])) || (DL[num62].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num62])))
                        {
                            row61.CreateCell(1 + (num62 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row61.CreateCell(1 + (num62 * 2)).SetCellValue(DL[num62].TotalTimeDownHumiDesc[0]);
                        }
                        row61.GetCell(num62 * 2).CellStyle = hssfcellStyle5;
                        row61.GetCell(1 + (num62 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row61.CreateCell(1 + (num62 * 2)).SetCellValue(Default.NotApplicable);
                        row61.GetCell(num62 * 2).CellStyle = style2;
                        row61.GetCell(1 + (num62 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row62 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row62.HeightInPoints = 25f;
                for (int num63 = 0; num63 < DL.Count; num63++)
                {
                    row62.CreateCell(num63 * 2).SetCellValue(T._("报警"));
                    row62.GetCell(num63 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num63 * 2, (num63 * 2) + 1));
                }
                HSSFRow row63 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row63.HeightInPoints = 25f;
                for (int num64 = 0; num64 < DL.Count; num64++)
                {
                    row63.CreateCell(num64 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                    // The event counts follow the same level, alarm mode and marker rules as the
                    // durations above.
                    if (DL[num64].DeviceProtocolMode == 0)
                    {
                        if (DL[num64].AlarmModeTempValue == 0)
                        {
                            row63.CreateCell(1 + (num64 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num64].AlarmModeTempValue == 1)
                        {
                            row63.CreateCell(1 + (num64 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num64].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[num64]))
                        {
                            row63.CreateCell(1 + (num64 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row63.CreateCell(1 + (num64 * 2)).SetCellValue(DL[num64].AlarmEventUpTemp[2].ToString());
                        }
                        row63.GetCell(num64 * 2).CellStyle = hssfcellStyle5;
                        row63.GetCell(1 + (num64 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row63.CreateCell(1 + (num64 * 2)).SetCellValue(Default.NotApplicable);
                        row63.GetCell(num64 * 2).CellStyle = style2;
                        row63.GetCell(1 + (num64 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row64 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row64.HeightInPoints = 25f;
                for (int num65 = 0; num65 < DL.Count; num65++)
                {
                    row64.CreateCell(num65 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                    if (DL[num65].DeviceProtocolMode == 0)
                    {
                        if (DL[num65].AlarmModeTempValue == 0)
                        {
                            row64.CreateCell(1 + (num65 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num65].AlarmModeTempValue == 1)
                        {
                            row64.CreateCell(1 + (num65 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num65].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num65]))
                        {
                            row64.CreateCell(1 + (num65 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            // Level 3 above turns the count into text with ToString. This row
                            // passes the element itself, as the level-1 and sensor 2 count rows
                            // below also do. The element type of AlarmEventUpTemp then picks the
                            // SetCellValue overload, and a numeric element gives a number cell.
                            // Under the "0.0" format of hssfcellStyle5, a count of 3 would then
                            // read 3.0, while level 3 reads 3.
                            row64.CreateCell(1 + (num65 * 2)).SetCellValue(DL[num65].AlarmEventUpTemp[1]);
                        }
                        row64.GetCell(num65 * 2).CellStyle = hssfcellStyle5;
                        row64.GetCell(1 + (num65 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row64.CreateCell(1 + (num65 * 2)).SetCellValue(Default.NotApplicable);
                        row64.GetCell(num65 * 2).CellStyle = style2;
                        row64.GetCell(1 + (num65 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row65 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row65.HeightInPoints = 25f;
                for (int num66 = 0; num66 < DL.Count; num66++)
                {
                    row65.CreateCell(num66 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                    // The level-1 event rows have no protocol-mode branch. Every device gets the
                    // normal style and only the alarm mode and marker decide the value.
                    if (DL[num66].AlarmModeTempValue == 0)
                    {
                        row65.CreateCell(1 + (num66 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else if (DL[num66].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num66]))
                    {
                        row65.CreateCell(1 + (num66 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else
                    {
                        // As at level 2, the count goes in without ToString, so its element type
                        // decides whether the cell is text or a number.
                        row65.CreateCell(1 + (num66 * 2)).SetCellValue(DL[num66].AlarmEventUpTemp[0]);
                    }
                    row65.GetCell(num66 * 2).CellStyle = hssfcellStyle5;
                    row65.GetCell(1 + (num66 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row66 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row66.HeightInPoints = 25f;
                for (int num67 = 0; num67 < DL.Count; num67++)
                {
                    row66.CreateCell(num67 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                    if (DL[num67].AlarmModeTempValue == 0)
                    {
                        row66.CreateCell(1 + (num67 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else if (DL[num67].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num67]))
                    {
                        row66.CreateCell(1 + (num67 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else
                    {
                        row66.CreateCell(1 + (num67 * 2)).SetCellValue(DL[num67].AlarmEventDownTemp[0]);
                    }
                    row66.GetCell(num67 * 2).CellStyle = hssfcellStyle5;
                    row66.GetCell(1 + (num67 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row67 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row67.HeightInPoints = 25f;
                for (int num68 = 0; num68 < DL.Count; num68++)
                {
                    row67.CreateCell(num68 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                    if (DL[num68].DeviceProtocolMode == 0)
                    {
                        if (DL[num68].AlarmModeTempValue == 0)
                        {
                            row67.CreateCell(1 + (num68 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num68].AlarmModeTempValue == 1)
                        {
                            row67.CreateCell(1 + (num68 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num68].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num68]))
                        {
                            row67.CreateCell(1 + (num68 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row67.CreateCell(1 + (num68 * 2)).SetCellValue(DL[num68].AlarmEventDownTemp[1]);
                        }
                        row67.GetCell(num68 * 2).CellStyle = hssfcellStyle5;
                        row67.GetCell(1 + (num68 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row67.CreateCell(1 + (num68 * 2)).SetCellValue(Default.NotApplicable);
                        row67.GetCell(num68 * 2).CellStyle = style2;
                        row67.GetCell(1 + (num68 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row68 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row68.HeightInPoints = 25f;
                for (int num69 = 0; num69 < DL.Count; num69++)
                {
                    row68.CreateCell(num69 * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    // The sensor 2 event counts need sensor 2 alarm support and alarm mode 2 or
                    // higher, like the sensor 2 durations.
                    if (DL[num69].Sensor2AlarmAviable)
                    {
                        if (DL[num69].AlarmModeTempValue == 0)
                        {
                            row68.CreateCell(1 + (num69 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num69].AlarmModeTempValue == 1)
                        {
                            row68.CreateCell(1 + (num69 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num69].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num69])) || (DL[num69].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num69])))
                        {
                            row68.CreateCell(1 + (num69 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row68.CreateCell(1 + (num69 * 2)).SetCellValue(DL[num69].AlarmEventUpHumi[0]);
                        }
                        row68.GetCell(num69 * 2).CellStyle = hssfcellStyle5;
                        row68.GetCell(1 + (num69 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row68.CreateCell(1 + (num69 * 2)).SetCellValue(Default.NotApplicable);
                        row68.GetCell(num69 * 2).CellStyle = style2;
                        row68.GetCell(1 + (num69 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row69 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row69.HeightInPoints = 25f;
                for (int num70 = 0; num70 < DL.Count; num70++)
                {
                    row69.CreateCell(num70 * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (DL[num70].Sensor2AlarmAviable)
                    {
                        if (DL[num70].AlarmModeTempValue == 0)
                        {
                            row69.CreateCell(1 + (num70 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num70].AlarmModeTempValue == 1)
                        {
                            row69.CreateCell(1 + (num70 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num70].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num70])) || (DL[num70].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num70])))
                        {
                            row69.CreateCell(1 + (num70 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row69.CreateCell(1 + (num70 * 2)).SetCellValue(DL[num70].AlarmEventDwonHumi[0]);
                        }
                        row69.GetCell(num70 * 2).CellStyle = hssfcellStyle5;
                        row69.GetCell(1 + (num70 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row69.CreateCell(1 + (num70 * 2)).SetCellValue(Default.NotApplicable);
                        row69.GetCell(num70 * 2).CellStyle = style2;
                        row69.GetCell(1 + (num70 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row70 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row70.HeightInPoints = 25f;
                for (int num71 = 0; num71 < DL.Count; num71++)
                {
                    row70.CreateCell(num71 * 2).SetCellValue(T._("报警"));
                    row70.GetCell(num71 * 2).CellStyle = hssfcellStyle2;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num71 * 2, (num71 * 2) + 1));
                }
                HSSFRow row71 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row71.HeightInPoints = 25f;
                for (int num72 = 0; num72 < DL.Count; num72++)
                {
                    row71.CreateCell(num72 * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                    // The status rows follow the same rules as the event rows, level by level.
                    if (DL[num72].DeviceProtocolMode == 0)
                    {
                        if (DL[num72].AlarmModeTempValue == 0)
                        {
                            row71.CreateCell(1 + (num72 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num72].AlarmModeTempValue == 1)
                        {
                            row71.CreateCell(1 + (num72 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num72].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[num72]))
                        {
                            row71.CreateCell(1 + (num72 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row71.CreateCell(1 + (num72 * 2)).SetCellValue(DL[num72].AlarmStatusUpTempDesc[2]);
                        }
                        row71.GetCell(num72 * 2).CellStyle = hssfcellStyle5;
                        row71.GetCell(1 + (num72 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row71.CreateCell(1 + (num72 * 2)).SetCellValue(Default.NotApplicable);
                        row71.GetCell(num72 * 2).CellStyle = style2;
                        row71.GetCell(1 + (num72 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row72 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row72.HeightInPoints = 25f;
                for (int num73 = 0; num73 < DL.Count; num73++)
                {
                    row72.CreateCell(num73 * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                    if (DL[num73].DeviceProtocolMode == 0)
                    {
                        if (DL[num73].AlarmModeTempValue == 0)
                        {
                            row72.CreateCell(1 + (num73 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num73].AlarmModeTempValue == 1)
                        {
                            row72.CreateCell(1 + (num73 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num73].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[num73]))
                        {
                            row72.CreateCell(1 + (num73 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row72.CreateCell(1 + (num73 * 2)).SetCellValue(DL[num73].AlarmStatusUpTempDesc[1]);
                        }
                        row72.GetCell(num73 * 2).CellStyle = hssfcellStyle5;
                        row72.GetCell(1 + (num73 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row72.CreateCell(1 + (num73 * 2)).SetCellValue(Default.NotApplicable);
                        row72.GetCell(num73 * 2).CellStyle = style2;
                        row72.GetCell(1 + (num73 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row73 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row73.HeightInPoints = 25f;
                for (int num74 = 0; num74 < DL.Count; num74++)
                {
                    row73.CreateCell(num74 * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                    // As with the event counts, level-1 status has no protocol-mode check.
                    if (DL[num74].AlarmModeTempValue == 0)
                    {
                        row73.CreateCell(1 + (num74 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else if (DL[num74].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[num74]))
                    {
                        row73.CreateCell(1 + (num74 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else
                    {
                        row73.CreateCell(1 + (num74 * 2)).SetCellValue(DL[num74].AlarmStatusUpTempDesc[0]);
                    }
                    row73.GetCell(num74 * 2).CellStyle = hssfcellStyle5;
                    row73.GetCell(1 + (num74 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row74 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row74.HeightInPoints = 25f;
                for (int num75 = 0; num75 < DL.Count; num75++)
                {
                    row74.CreateCell(num75 * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                    if (DL[num75].AlarmModeTempValue == 0)
                    {
                        row74.CreateCell(1 + (num75 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else if (DL[num75].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[num75]))
                    {
                        row74.CreateCell(1 + (num75 * 2)).SetCellValue(Default.NotApplicable);
                    }
                    else
                    {
                        row74.CreateCell(1 + (num75 * 2)).SetCellValue(DL[num75].AlarmStatusDownTempDesc[0]);
                    }
                    row74.GetCell(num75 * 2).CellStyle = hssfcellStyle5;
                    row74.GetCell(1 + (num75 * 2)).CellStyle = hssfcellStyle5;
                }
                HSSFRow row75 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row75.HeightInPoints = 25f;
                for (int num76 = 0; num76 < DL.Count; num76++)
                {
                    row75.CreateCell(num76 * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                    if (DL[num76].DeviceProtocolMode == 0)
                    {
                        if (DL[num76].AlarmModeTempValue == 0)
                        {
                            row75.CreateCell(1 + (num76 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num76].AlarmModeTempValue == 1)
                        {
                            row75.CreateCell(1 + (num76 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num76].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[num76]))
                        {
                            row75.CreateCell(1 + (num76 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row75.CreateCell(1 + (num76 * 2)).SetCellValue(DL[num76].AlarmStatusDownTempDesc[1]);
                        }
                        row75.GetCell(num76 * 2).CellStyle = hssfcellStyle5;
                        row75.GetCell(1 + (num76 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row75.CreateCell(1 + (num76 * 2)).SetCellValue(Default.NotApplicable);
                        row75.GetCell(num76 * 2).CellStyle = style2;
                        row75.GetCell(1 + (num76 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row76 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row76.HeightInPoints = 25f;
                for (int num77 = 0; num77 < DL.Count; num77++)
                {
                    row76.CreateCell(num77 * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    // The sensor 2 status needs sensor 2 alarm support and alarm mode 2 or higher.
                    if (DL[num77].Sensor2AlarmAviable)
                    {
                        if (DL[num77].AlarmModeTempValue == 0)
                        {
                            row76.CreateCell(1 + (num77 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num77].AlarmModeTempValue == 1)
                        {
                            row76.CreateCell(1 + (num77 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num77].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num77])) || (DL[num77].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num77])))
                        {
                            row76.CreateCell(1 + (num77 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row76.CreateCell(1 + (num77 * 2)).SetCellValue(DL[num77].AlarmStatusUpHumiDesc[0]);
                        }
                        row76.GetCell(num77 * 2).CellStyle = hssfcellStyle5;
                        row76.GetCell(1 + (num77 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row76.CreateCell(1 + (num77 * 2)).SetCellValue(Default.NotApplicable);
                        row76.GetCell(num77 * 2).CellStyle = style2;
                        row76.GetCell(1 + (num77 * 2)).CellStyle = style2;
                    }
                }
                HSSFRow row77 = (HSSFRow)sheet.CreateRow(rowIndex += 1);
                row77.HeightInPoints = 25f;
                for (int num78 = 0; num78 < DL.Count; num78++)
                {
                    row77.CreateCell(num78 * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (DL[num78].Sensor2AlarmAviable)
                    {
                        if (DL[num78].AlarmModeTempValue == 0)
                        {
                            row77.CreateCell(1 + (num78 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if (DL[num78].AlarmModeTempValue == 1)
                        {
                            row77.CreateCell(1 + (num78 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else if ((DL[num78].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[num78])) || (DL[num78].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[num78])))
                        {
                            row77.CreateCell(1 + (num78 * 2)).SetCellValue(Default.NotApplicable);
                        }
                        else
                        {
                            row77.CreateCell(1 + (num78 * 2)).SetCellValue(DL[num78].AlarmStatusDownHumiDesc[0]);
                        }
                        row77.GetCell(num78 * 2).CellStyle = hssfcellStyle5;
                        row77.GetCell(1 + (num78 * 2)).CellStyle = hssfcellStyle5;
                    }
                    else
                    {
                        row77.CreateCell(1 + (num78 * 2)).SetCellValue(Default.NotApplicable);
                        row77.GetCell(num78 * 2).CellStyle = style2;
                        row77.GetCell(1 + (num78 * 2)).CellStyle = style2;
                    }
                }
                // The data sheet reuses rowIndex from zero. The pre-increment below puts its title
                // on row 1 and leaves row 0 empty.
                rowIndex = 0;

                // The data sheet widens 0x96 = 150 columns to 0xea6 = 3750 units, about 14.6
                // characters each.
                for (int i = 0; i < 0x96; i++)
                {
                    // At width 4, the 38th device's block is the first to run past column 149.
                    // Columns beyond 149 keep the default width.
                    sheet1.SetColumnWidth(i, 0xea6);
                }
               
                HSSFRow row78 = (HSSFRow)sheet1.CreateRow(rowIndex += 1);
                row78.HeightInPoints = 25f;
                for (int num79 = 0; num79 < DL.Count; num79++)
                {
                    // The data sheet gives each device a block as wide as its data columns plus
                    // one. The block starts at the device index times that width, so device 2 with
                    // a width of 4 fills columns 8 to 11. The title is merged across exactly that
                    // block.
                    int num80 = dataTableColumnNumber(DL[num79]) + 1;
                    // The title text is built the same way as the device heading on the statistics
                    // sheet, so both sheets name a device identically. All blocks together must
                    // end by column 255. At width 4 that allows 64 devices, and at width 3 it
                    // allows 85, which end at column 254.
                    row78.CreateCell(num79 * num80).SetCellValue(T._("设备型号") + (num79 + 1).ToString() + ": " + DL[num79].SerialNum + DL[num79].TravelNum);
                    row78.GetCell(num79 * num80).CellStyle = hssfcellStyle2;
                    // The merge runs from the block's first column to its last. For block width 3
                    // and device 1 that is columns 3 to 5.
                    sheet1.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, num79 * num80, (num79 * num80) + (num80 - 1)));
                }
                // Row 1 gets a height of 25 points, but this heading row and the data rows set
                // none, so they use the sheet's default height.
                HSSFRow row79 = (HSSFRow)sheet1.CreateRow(rowIndex += 1);
                // This is the bold 10-point style for the data sheet's column headings.
                HSSFCellStyle style14 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font4 = (HSSFFont)hssfworkbook.CreateFont();
                font4.FontHeightInPoints = 10;
                font4.Boldweight = 700;
                style14.SetFont(font4);
                style14.Alignment = HorizontalAlignment.Left;
                for (int num81 = 0; num81 < DL.Count; num81++)
                {
                    // flag is reset for each device, so one device's illumination setting never
                    // carries over to the next block. flag changes the headings only when the
                    // width is 3. For widths 2 and 4 it is computed but has no effect.
                    bool flag = false;
                    int num82 = dataTableColumnNumber(DL[num81]) + 1;
                    // IlluminationAviable is read only when ContainProperty reports the property
                    // on this device object. The && stops the read otherwise.
                    if (Public.ContainProperty(DL[num81], "IlluminationAviable") && DL[num81].IlluminationAviable)
                    {
                        flag = true;
                    }
                    // The heading set depends on the block width. A width of 4 gets index, time,
                    // sensor 1, sensor 2 and a blank cell.
                    if (num82 == 4)
                    {
                        row79.CreateCell(num81 * num82).SetCellValue(T._("序号"));
                        row79.CreateCell(1 + (num81 * num82)).SetCellValue(T._("时间"));
                        row79.CreateCell(2 + (num81 * num82)).SetCellValue(Public.Sensor1Name);
                        row79.CreateCell(3 + (num81 * num82)).SetCellValue(Public.Sensor2Name);
                        row79.CreateCell(4 + (num81 * num82)).SetCellValue(string.Empty);
                        row79.GetCell(num81 * num82).CellStyle = style14;
                        row79.GetCell(1 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(2 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(3 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(4 + (num81 * num82)).CellStyle = style14;
                    }
                    else if ((num82 == 3) && !flag)
                    {
                        // For a width of 3, flag decides the fourth heading. Without illumination
                        // it is the sensor 2 name. With illumination that cell holds empty text.
                        row79.CreateCell(num81 * num82).SetCellValue(T._("序号"));
                        row79.CreateCell(1 + (num81 * num82)).SetCellValue(T._("时间"));
                        row79.CreateCell(2 + (num81 * num82)).SetCellValue(Public.Sensor1Name);
                        row79.CreateCell(3 + (num81 * num82)).SetCellValue(Public.Sensor2Name);
                        row79.GetCell(num81 * num82).CellStyle = style14;
                        row79.GetCell(1 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(2 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(3 + (num81 * num82)).CellStyle = style14;
                    }
                    else if ((num82 == 3) && (flag != false))
                    {
                        row79.CreateCell(num81 * num82).SetCellValue(T._("序号"));
                        row79.CreateCell(1 + (num81 * num82)).SetCellValue(T._("时间"));
                        row79.CreateCell(2 + (num81 * num82)).SetCellValue(Public.Sensor1Name);
                        row79.CreateCell(3 + (num81 * num82)).SetCellValue(string.Empty);
                        row79.GetCell(num81 * num82).CellStyle = style14;
                        row79.GetCell(1 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(2 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(3 + (num81 * num82)).CellStyle = style14;
                    }
                    else if (num82 == 2)
                    {
                        // A width of 2 gets no sensor 2 heading. Widths other than 2, 3 and 4
                        // match no branch, so such a device's block has a title but no column
                        // headings.
                        row79.CreateCell(num81 * num82).SetCellValue(T._("序号"));
                        row79.CreateCell(1 + (num81 * num82)).SetCellValue(T._("时间"));
                        row79.CreateCell(2 + (num81 * num82)).SetCellValue(Public.Sensor1Name);
                        row79.GetCell(num81 * num82).CellStyle = style14;
                        row79.GetCell(1 + (num81 * num82)).CellStyle = style14;
                        row79.GetCell(2 + (num81 * num82)).CellStyle = style14;
                    }
                }
                // This is an unformatted style given to the blank filler cells. Style16 is not
                // used.
                HSSFCellStyle cellStyle = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFCellStyle style16 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                // This only advances rowIndex past the header row. The data rows then start
                // directly below the column headings.
                rowIndex += 1;
                // The number of data rows written comes from MultipleRecordMaxRows over all
                // devices. A device whose RecordDT has fewer rows takes the blank-cell branch for
                // the remaining rows. With zero the sheet keeps only its title and header rows.
                int num83 = MultipleRecordMaxRows(DL);
                // A count of zero or less skips the loop. The data sheet then holds only its title
                // row and heading row.
                if (num83 > 0)
                {
                    // An .xls sheet has rows 0 to 65535, and data starts at sheet row 3. A num83
                    // above 65,533 therefore makes CreateRow throw, and the whole export returns
                    // false.
                    for (int num84 = 0; num84 < num83; num84++)
                    {
                        // rowIndex stays fixed inside this loop, so record n of every device goes
                        // on the same sheet row, rowIndex + n. The devices' readings therefore
                        // line up by position, not by timestamp.
                        HSSFRow row80 = (HSSFRow)sheet1.CreateRow(rowIndex + num84);
                        // Devices are written left to right into the same row80. It is passed by
                        // ref to DataTableExcel, so after each call the next device on this sheet
                        // row writes into whatever row object the call left in row80.
                        for (int num85 = 0; num85 < DL.Count; num85++)
                        {
                            // The block width is computed again here, as it was for the title row
                            // and the heading row. The three rows only line up if
                            // dataTableColumnNumber returns the same width for a device on every
                            // call during one export.
                            int num86 = dataTableColumnNumber(DL[num85]) + 1;
                            // A device contributes a record to this row only while its own
                            // RecordDT still has rows left.
                            if (DL[num85].RecordDT.Rows.Count > num84)
                            {
                                // Each device's record row is written through DataTableExcel with
                                // ten styles in fixed pairs. Each pair is a "0.0" number style
                                // followed by a date-time style of the same colour, in the order
                                // grey, red, black, blue, green. The pairs are matched by position
                                // only, so reordering them recolours the data sheet without any
                                // compile error.
                                DataTableExcel(DL[num85], sheet, rowIndex, DL[num85].RecordDT.Rows[num84], style7, style2, style8, style3, style10, style5, style9, style4, style6, style1, ref row80, num85 * num86);
                            }
                            else
                            {
                                // The filler covers exactly the device's block, num86 cells
                                // starting at num85 * num86. For device 1 with a width of 3, that
                                // is columns 3 to 5. The cells hold empty text, so the other
                                // devices' columns keep their positions down to the last row.
                                for (int i = 0; i < num86; i++)
                                {
                                    HSSFCell cell = (HSSFCell)row80.CreateCell((num85 * num86) + i);
                                    cell.SetCellValue(string.Empty);
                                    // cellStyle has no font, format or alignment set, so filler
                                    // cells look like untouched cells.
                                    cell.CellStyle = cellStyle;
                                }
                            }
                        }
                    }
                }
                // The whole workbook is serialised to memory before the target file is opened. An
                // exception during Write therefore leaves any existing file at path untouched.
                // Once the FileStream opens, FileMode.Create truncates the old file first.
                using (MemoryStream stream = new MemoryStream())
                {
                    // Write serialises the whole workbook, all three sheets and the picture
                    // included, into the stream.
                    hssfworkbook.Write(stream);
                    stream.Flush();
                    // The position is reset, but ToArray below copies the whole buffer regardless
                    // of position.
                    stream.Position = 0L;
                    // An exception while writing here lands in the catch below. The file may then
                    // be left shorter than the buffer.
                    using (FileStream stream2 = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        // The serialised workbook is copied out once and written in a single call.
                        byte[] buffer2 = stream.ToArray();
                        stream2.Write(buffer2, 0, buffer2.Length);
                        stream2.Flush();
                    }
                }
                // true is returned only after the bytes have been written and flushed to path.
                return true;
            }
            catch (Exception)
            {
                // Every failure is reported as false, whatever its cause: a missing picPath, an
                // unreadable device value, or an I/O error. The exception itself is dropped.
                return false;
            }
        }
    }
}
