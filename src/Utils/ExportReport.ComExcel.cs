/*
 * Builds a single-device report in the binary .xls format with NPOI and returns it as an in-memory
 * stream. ExportExcelSingleCom creates one workbook and defines all its fonts and cell styles up
 * front. It then fills the first sheet from top to bottom with a title block, device settings,
 * alarm limits and statistics taken from the COMParameters object, and excelRowIndex tracks the
 * last row written. A second sheet holds the chart image read from picPath. The readings from
 * RecordDT are written from fixed row 28 onward, each row colored by comparing its values with the
 * first upper and lower limits. Signature and audit sheets are added only when their lists are
 * non-empty, and the workbook is then written into a MemoryStream that is rewound to position 0.
 */
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Controls;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// 将单个COM玻璃瓶的曲线图数据表格导出为Excel格式
        /// </summary>
        public MemoryStream ExportExcelSingleCom(COMParameters LanroVelar, string time, string picPath)
        {
            // HSSF classes produce the binary .xls format. Every font, style, picture and sheet
            // below is created through this one workbook, so they all belong to it and can only be
            // applied to its cells.
            HSSFWorkbook hWorkbook = new HSSFWorkbook();
            // The first sheet receives all the report text and the data table. It is created
            // before the chart sheet, so it is the first tab.
            HSSFSheet sheet = (HSSFSheet)hWorkbook.CreateSheet(T._("数据表"));

            // NPOI column widths are in 1/256ths of a character, so 64 * 100 = 6400 gives about 25
            // characters for each of the six columns 0 to 5 that the report uses. Later columns
            // keep the default width.
            sheet.SetColumnWidth(0, 64 * 100);
            sheet.SetColumnWidth(1, 64 * 100);
            sheet.SetColumnWidth(2, 64 * 100);
            sheet.SetColumnWidth(3, 64 * 100);
            sheet.SetColumnWidth(4, 64 * 100);
            sheet.SetColumnWidth(5, 64 * 100);

       
            // tagRowIndex is used only for the data table and is set to 28 before the table header
            // is written. excelRowIndex is pre-incremented before each new row, so it always holds
            // the index of the last row created.
            int tagRowIndex = 0;
            int excelRowIndex = 0;//首个工作表中，除了曲线数据信息是从28行开始，其他信息都是从第0行开始。
            // These five fonts set only a color and are shared by several styles below. Changing
            // one of them recolors every style that uses it.
            HSSFFont fontsizeGreen = (HSSFFont)hWorkbook.CreateFont();
            fontsizeGreen.Color = HSSFColor.BrightGreen.Index;

            HSSFFont fontsizeBlack = (HSSFFont)hWorkbook.CreateFont();
            fontsizeBlack.Color = HSSFColor.Black.Index;

            HSSFFont fontsizeRed = (HSSFFont)hWorkbook.CreateFont();
            fontsizeRed.Color = HSSFColor.Red.Index;

            HSSFFont fontsizeBlue = (HSSFFont)hWorkbook.CreateFont();
            fontsizeBlue.Color = HSSFColor.Blue.Index;

            HSSFFont fontsizeGrey = (HSSFFont)hWorkbook.CreateFont();
            fontsizeGrey.Color = HSSFColor.Grey50Percent.Index;

            //表格头格式(居中)
            HSSFCellStyle style = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            // Title style: a 20-point font at weight 400, the normal weight, centered. It is used
            // for the merged report title in row 0.
            HSSFFont fonthead = (HSSFFont)hWorkbook.CreateFont();
            fonthead.FontHeightInPoints = 20;
            fonthead.Boldweight = 400;
            style.SetFont(fonthead);
            style.Alignment = HorizontalAlignment.Center;

            // Section heading style: 15-point and left aligned. It is used for the device info,
            // travel description, alarm settings and statistics headings.
            HSSFCellStyle style1 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont fonthead1 = (HSSFFont)hWorkbook.CreateFont();
            fonthead1.FontHeightInPoints = 15;
            fonthead1.Boldweight = 300;
            style1.SetFont(fonthead1);
            style1.Alignment = HorizontalAlignment.Left;

            // Red, right-aligned 14-point style. It is applied only to the empty merged spacer in
            // row 2.
            HSSFCellStyle styleError = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont fonterror = (HSSFFont)hWorkbook.CreateFont();
            fonterror.Color = HSSFColor.Red.Index;
            fonterror.FontHeightInPoints = 14;
            fonterror.Boldweight = 100;
            styleError.SetFont(fonterror);
            styleError.Alignment = HorizontalAlignment.Right;

            // Same layout as styleError but in the default color. It is used for the creation-time
            // line in row 1.
            HSSFCellStyle stylesuccess = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont fontsuccess = (HSSFFont)hWorkbook.CreateFont();
            fontsuccess.FontHeightInPoints = 14;
            fontsuccess.Boldweight = 100;
            stylesuccess.SetFont(fontsuccess);
            stylesuccess.Alignment = HorizontalAlignment.Right;

            // Default body style for label and value cells: 10-point and left aligned, with the
            // built-in "0.0" number format. That format affects only numeric cells, and most cells
            // here hold strings.
            HSSFCellStyle styleCell = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont font = (HSSFFont)hWorkbook.CreateFont();
            font.FontHeightInPoints = 10;
            font.Boldweight = 200;
            styleCell.SetFont(font);
            styleCell.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            styleCell.Alignment = HorizontalAlignment.Left;

            // Left-aligned style that uses the grey font, so its text is grey at the default size.
            // It is used for the whole second-sensor statistics block when Sensor2AlarmAviable is
            // false.
            HSSFCellStyle styleCell1 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            font.Boldweight = 200;
            styleCell1.SetFont(fontsizeGrey);
            styleCell1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            styleCell1.Alignment = HorizontalAlignment.Left;


            // Like styleCell but with a 10-point grey font. It greys out some device-setting cells
            // depending on ModelValue and ProtocolVersion.
            HSSFCellStyle styleCell2 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont font2 = (HSSFFont)hWorkbook.CreateFont();
            font2.Color = HSSFColor.Grey50Percent.Index;
            font2.FontHeightInPoints = 10;
            font2.Boldweight = 200;
            styleCell2.SetFont(font2);
            styleCell2.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            styleCell2.Alignment = HorizontalAlignment.Left;
            
            
            // One data-format object registers Default.DateTimeFormat in the workbook. GetFormat
            // returns the same format index for each style that asks for it.
            HSSFDataFormat styleCellTime = (HSSFDataFormat)hWorkbook.CreateDataFormat();
            // The styleCell3 family colors the time column of the data table, one style per row
            // color. Green marks rows, grey shows error readings, red is at or above the upper
            // limit, blue is at or below the lower limit, and black is everything else.
            HSSFCellStyle styleCell3 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            styleCell3.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleCell3.Alignment = HorizontalAlignment.Center;
            styleCell3.SetFont(fontsizeGreen);

            HSSFCellStyle styleCell3grey = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            styleCell3grey.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleCell3grey.Alignment = HorizontalAlignment.Center;
            styleCell3grey.SetFont(fontsizeGrey);

            HSSFCellStyle styleCell3red = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            styleCell3red.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleCell3red.Alignment = HorizontalAlignment.Center;
            styleCell3red.SetFont(fontsizeRed);

            HSSFCellStyle styleCell3blue = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            styleCell3blue.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleCell3blue.Alignment = HorizontalAlignment.Center;
            styleCell3blue.SetFont(fontsizeBlue);

            HSSFCellStyle styleCell3black = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            styleCell3black.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleCell3black.Alignment = HorizontalAlignment.Center;
            styleCell3black.SetFont(fontsizeBlack);

            // Left-aligned body style with the date-time format, used for some value cells in
            // columns 1, 4 and 5. It is given the same font object as styleCell, so both change
            // together.
            HSSFCellStyle styleValue1 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont font1 = (HSSFFont)hWorkbook.CreateFont();
            font1.FontHeightInPoints = 10;
            font1.Boldweight = 200;
            styleValue1.SetFont(font);
            styleValue1.DataFormat = styleCellTime.GetFormat(Default.DateTimeFormat);
            styleValue1.Alignment = HorizontalAlignment.Left;

            // style12, style13 and style15 are left-aligned alarm-setting styles in black, red and
            // grey. style12 marks a normal or unset limit, and style13 marks an upper-limit status
            // other than the normal text.
            HSSFCellStyle style12 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style12.Alignment = HorizontalAlignment.Left;
            style12.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style12.SetFont(fontsizeBlack);

            HSSFCellStyle style13 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style13.Alignment = HorizontalAlignment.Left;
            style13.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style13.SetFont(fontsizeRed);

            HSSFCellStyle style15 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style15.Alignment = HorizontalAlignment.Left;
            style15.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style15.SetFont(fontsizeGrey);

            // style16 and style20 to style23 are centered number styles for the data table's
            // number and value columns, in green, black, red, blue and grey. Each matches the
            // styleCell3 time style of the same color.
            HSSFCellStyle style16 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style16.Alignment = HorizontalAlignment.Center;
            style16.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style16.SetFont(fontsizeGreen);

            HSSFCellStyle style23 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style23.Alignment = HorizontalAlignment.Center;
            style23.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style23.SetFont(fontsizeGrey);

            HSSFCellStyle style21 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style21.Alignment = HorizontalAlignment.Center;
            style21.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style21.SetFont(fontsizeRed);

            HSSFCellStyle style22 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style22.Alignment = HorizontalAlignment.Center;
            style22.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style22.SetFont(fontsizeBlue);

            HSSFCellStyle style20 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style20.Alignment = HorizontalAlignment.Center;
            style20.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style20.SetFont(fontsizeBlack);

            HSSFCellStyle style17 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style17.Alignment = HorizontalAlignment.Left;
            style17.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style17.SetFont(fontsizeRed);

            HSSFCellStyle style18 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style18.Alignment = HorizontalAlignment.Left;
            style18.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style18.SetFont(fontsizeBlue);

            HSSFCellStyle style19 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            style19.Alignment = HorizontalAlignment.Left;
            style19.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style19.SetFont(fontsizeBlack);

            //生成二进制
            byte[] bufferChart = File.ReadAllBytes(picPath);
            // The bytes read from picPath are registered as a JPEG picture. File.ReadAllBytes
            // above throws if the file is missing or unreadable, which ends the export before any
            // stream is returned.
            int pictureIdxChart = hWorkbook.AddPicture(bufferChart, PictureType.JPEG);

            // The chart gets its own second sheet. The drawing patriarch is the container that
            // must exist before a picture can be placed on that sheet.
            HSSFSheet sheetChart = (HSSFSheet)hWorkbook.CreateSheet(T._("曲线图"));
            HSSFPatriarch patriarchChart = (HSSFPatriarch)sheetChart.CreateDrawingPatriarch();
            // The anchor arguments are dx1, dy1, dx2, dy2, col1, row1, col2 and row2, so the
            // picture starts at the top left of cell A1. Resize below then moves the end point so
            // the image shows at its own size.
            HSSFClientAnchor anchorChart = new HSSFClientAnchor(0, 0, 1023, 0, 0, 0, 1, 3);

            HSSFPicture pictureChart = (HSSFPicture)patriarchChart.CreatePicture(anchorChart, pictureIdxChart);
            pictureChart.Resize();



            //生成excel的其他信息
            NPOI.HPSF.DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            // Document properties are written with empty strings for company, author and the other
            // text fields. Only the creation time is filled in, with the local time of the export.
            dsi.Company = "";//设置公司
            hWorkbook.DocumentSummaryInformation = dsi;
            NPOI.HPSF.SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = "";//设置作者
            si.ApplicationName = "";//设置应用程序
            si.LastAuthor = "";//设置编辑
            si.Comments = "";//设置备注
            si.Title = "";//设置标题
            si.Subject = "";//设置主题
            si.CreateDateTime = DateTime.Now;
            hWorkbook.SummaryInformation = si;

            // Rows 0 to 3 each span columns 0 to 5 through a merged region. The hard-coded row
            // numbers in those regions match excelRowIndex because it starts at 0 and grows by one
            // per row.
            HSSFRow headerRow0 = (HSSFRow)sheet.CreateRow(excelRowIndex);

            headerRow0.HeightInPoints = 25;
            headerRow0.CreateCell(0).SetCellValue(T._("数据报告"));

            headerRow0.GetCell(0).CellStyle = style;//让前一列居中显示
            sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 5));

            HSSFRow headerRow1 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow1.HeightInPoints = 25;
            // time is appended as given, with no formatting, after the creation-time label.
            headerRow1.CreateCell(0).SetCellValue(T._("文件创建于:") + time);

            headerRow1.GetCell(0).CellStyle = stylesuccess;
            sheet.AddMergedRegion(new CellRangeAddress(1, 1, 0, 5));

            HSSFRow headerRowTemp = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRowTemp.HeightInPoints = 25;
            // Row 2 is an empty spacer. It still gets a cell with a style, so the merged region
            // has a styled first cell.
            headerRowTemp.CreateCell(0).SetCellValue("");

            headerRowTemp.GetCell(0).CellStyle = styleError;
            sheet.AddMergedRegion(new CellRangeAddress(2, 2, 0, 5));

            HSSFRow headerRow = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            headerRow.HeightInPoints = 25;
            headerRow.CreateCell(0).SetCellValue(T._("设备信息"));

            headerRow.GetCell(0).CellStyle = style1;
            sheet.AddMergedRegion(new CellRangeAddress(3, 3, 0, 5));

            HSSFRow headerRow2 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow2.HeightInPoints = 25;
            // Device info rows 4 to 7 lay out up to three label/value pairs across columns 0-1,
            // 2-3 and 4-5.
            headerRow2.CreateCell(0).SetCellValue(T._("设备型号"));
            headerRow2.CreateCell(1).SetCellValue(LanroVelar.ModelDesc);
            headerRow2.CreateCell(2).SetCellValue(T._("记录间隔"));
            // The interval value is first turned into a string by Public.TimeToString and then
            // passed through getShortTimeDHMS before it is written.
            headerRow2.CreateCell(3).SetCellValue(getShortTimeDHMS(Public.TimeToString(LanroVelar.IntervalValue, true)));
            headerRow2.CreateCell(4).SetCellValue(T._("启动时间"));
            headerRow2.CreateCell(5).SetCellValue(LanroVelar.LoggerStartTimeDSC);

            headerRow2.GetCell(0).CellStyle = styleCell;
            headerRow2.GetCell(1).CellStyle = styleCell;
            headerRow2.GetCell(2).CellStyle = styleCell;
            headerRow2.GetCell(3).CellStyle = styleCell;
            headerRow2.GetCell(4).CellStyle = styleCell;
            // Column 5 uses styleValue1, which differs from styleCell only by its date-time number
            // format. The start time is written as a string, so that format does not change it.
            headerRow2.GetCell(5).CellStyle = styleValue1;

            HSSFRow headerRow3 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow3.HeightInPoints = 25;
            headerRow3.CreateCell(0).SetCellValue(T._("总空间"));
            ICell totalspaceCell = headerRow3.CreateCell(1);


            // The capacity is converted with ToString, so Excel stores it as text rather than as a
            // number.
            totalspaceCell.SetCellValue(LanroVelar.DevicerCapacityMax.ToString());
            headerRow3.CreateCell(2).SetCellValue(T._("手动按键停止"));
            headerRow3.CreateCell(3).SetCellValue(LanroVelar.ButtonStopAllowDesc);
            headerRow3.CreateCell(4).SetCellValue(T._("温度单位"));
            // The temperature unit comes from the shared Public.Sensor1Unit, not from the device
            // object.
            headerRow3.CreateCell(5).SetCellValue(Public.Sensor1Unit);

            headerRow3.GetCell(0).CellStyle = styleCell;
            headerRow3.GetCell(1).CellStyle = styleCell;
            headerRow3.GetCell(2).CellStyle = styleCell;
            headerRow3.GetCell(3).CellStyle = styleCell;
            headerRow3.GetCell(4).CellStyle = styleCell;
            headerRow3.GetCell(5).CellStyle = styleValue1;

            HSSFRow headerRow4 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow4.HeightInPoints = 25;

            headerRow4.CreateCell(0).SetCellValue(T._("存储方式"));
            // Each optional device feature shows Default.NotApplicable when its Available flag is
            // false, and its description otherwise.
            if (!LanroVelar.StroageModelAvailable)
            {
                headerRow4.CreateCell(1).SetCellValue(Default.NotApplicable);
            }
            else
            {
                headerRow4.CreateCell(1).SetCellValue(LanroVelar.StroageModelDesc);
            }
            
            headerRow4.CreateCell(2).SetCellValue(T._("报警音"));
            if (LanroVelar.AlarmToneAllowAvailable)
            {
                headerRow4.CreateCell(3).SetCellValue(LanroVelar.AlarmToneAllowDesc);
            }
            else
            {
                headerRow4.CreateCell(3).SetCellValue(Default.NotApplicable);
            }
            
            // Columns 4 and 5 get empty cells so that the GetCell calls below find a cell; in
            // NPOI, GetCell returns null for a cell that was never created.
            headerRow4.CreateCell(4).SetCellValue("");
            headerRow4.CreateCell(5).SetCellValue("");

            headerRow4.GetCell(0).CellStyle = styleCell;
            headerRow4.GetCell(1).CellStyle = styleCell;
            // The grey style for the alarm-tone pair depends only on ModelValue being 50, whatever
            // text was written for it above.
            if (LanroVelar.ModelValue == 50)
            {
                headerRow4.GetCell(2).CellStyle = styleCell2;
                headerRow4.GetCell(3).CellStyle = styleCell2;
            }
            else
            {
                headerRow4.GetCell(2).CellStyle = styleCell;
                headerRow4.GetCell(3).CellStyle = styleCell;
            }
            
            headerRow4.GetCell(4).CellStyle = styleCell;
            headerRow4.GetCell(5).CellStyle = styleValue1;

            HSSFRow headerRow5 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow5.HeightInPoints = 25;

            headerRow5.CreateCell(0).SetCellValue(T._("按键提示音"));
            if (!LanroVelar.KeyToneAllowAvailable)
            {
                headerRow5.CreateCell(1).SetCellValue(Default.NotApplicable);
            }
            else
            {
                headerRow5.CreateCell(1).SetCellValue(LanroVelar.KeyToneAllowDesc);
            }
            
            headerRow5.CreateCell(2).SetCellValue(T._("超限间隔缩短"));

            if (!LanroVelar.IntervalShortenedAvailable)
            {
                headerRow5.CreateCell(3).SetCellValue(Default.NotApplicable);
            }
            else
            {
                headerRow5.CreateCell(3).SetCellValue(LanroVelar.IntervalShortenedDesc);
            }
            
            headerRow5.CreateCell(4).SetCellValue("");
            headerRow5.CreateCell(5).SetCellValue("");
            // The key-tone pair is greyed by model number and the interval-shortening pair by
            // protocol version. Each choice is made separately and does not depend on whether N/A
            // was written.
            if (LanroVelar.ModelValue == 50)
            {
                headerRow5.GetCell(0).CellStyle = styleCell2;
                headerRow5.GetCell(1).CellStyle = styleCell2;
            }
            else
            {
                headerRow5.GetCell(0).CellStyle = styleCell;
                headerRow5.GetCell(1).CellStyle = styleCell;
            }
            if (LanroVelar.ProtocolVersion != 48)
            {
                headerRow5.GetCell(2).CellStyle = styleCell2;
                headerRow5.GetCell(3).CellStyle = styleCell2;
            }
            else
            {
                headerRow5.GetCell(2).CellStyle = styleCell;
                headerRow5.GetCell(3).CellStyle = styleCell;
            }

            headerRow5.GetCell(4).CellStyle = styleCell;
            headerRow5.GetCell(5).CellStyle = styleCell;

            HSSFRow headerRow6 = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            headerRow6.HeightInPoints = 25;
            headerRow6.CreateCell(0).SetCellValue(T._("行程描述"));

            headerRow6.GetCell(0).CellStyle = style1;
            // After the four settings rows 4 to 7, excelRowIndex is 8 here, so this heading merges
            // row 8.
            sheet.AddMergedRegion(new CellRangeAddress(excelRowIndex, excelRowIndex, 0, 5));



            HSSFRow headerRow7 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow7.HeightInPoints = 25;
            // Serial number and travel description take rows 9 and 10 and use only columns 0 and
            // 1.
            headerRow7.CreateCell(0).SetCellValue(T._("序列号"));
            headerRow7.CreateCell(1).SetCellValue(LanroVelar.SerialNum);
            headerRow7.GetCell(0).CellStyle = styleCell;
            headerRow7.GetCell(1).CellStyle = styleCell;

            HSSFRow headerRow8 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow8.HeightInPoints = 25;
            headerRow8.CreateCell(0).SetCellValue(T._("行程描述"));
            headerRow8.CreateCell(1).SetCellValue(LanroVelar.TravelDesc);
            headerRow8.GetCell(0).CellStyle = styleCell;
            headerRow8.GetCell(1).CellStyle = styleCell;

            //统计信息，报警信息
            HSSFRow headerRow9 = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            headerRow9.HeightInPoints = 25;
            // Row 11 is the alarm table heading. Columns 0 and 1 hold the setting and status
            // labels.
            headerRow9.CreateCell(0).SetCellValue(T._("报警设置"));
            headerRow9.CreateCell(1).SetCellValue(T._("报警状态"));
            headerRow9.CreateCell(2).SetCellValue("");
            headerRow9.GetCell(0).CellStyle = style1;
            headerRow9.GetCell(1).CellStyle = style1;
            headerRow9.GetCell(2).CellStyle = style1;

            // style7 is reassigned for each limit row: black for a normal or unset limit and a
            // colored style otherwise. All three cells of a row share it.
            HSSFCellStyle style7;//状态是否异常的字体颜色及格式

            //记录1传感器的高报警温度设置
            HSSFRow headerRow10 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            // A limit equal to the value Public.UnsedUpperSensor1 returns for this device counts
            // as not set. The row then shows only the label, with blank status cells.
            if (LanroVelar.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar))
            {
                style7 = style12;
                headerRow10.HeightInPoints = 25;
                headerRow10.CreateCell(0).SetCellValue(T._("高于1:"));
                headerRow10.CreateCell(1).SetCellValue(string.Empty);
                headerRow10.CreateCell(2).SetCellValue(string.Empty);
                headerRow10.GetCell(0).CellStyle = style7;
                headerRow10.GetCell(1).CellStyle = style7;
                headerRow10.GetCell(2).CellStyle = style7;
            }
            else
            {
                // The status text is compared for exact string equality with T._("正常"). Any other
                // string, including an empty one, selects the red style.
                if (LanroVelar.AlarmStatusUpTempDesc[0] == T._("正常"))
                {
                    style7 = style12;
                }
                else
                {
                    style7 = style13;
                }

                headerRow10.HeightInPoints = 25;
                // Only element 0 of the limit and status arrays is read in this method, both here
                // and in the data-row coloring below. The limit is formatted with
                // Default.OneDecimalPoint and followed by the sensor-1 unit.
                headerRow10.CreateCell(0).SetCellValue(T._("高于1:") + LanroVelar.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                headerRow10.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[0]);
                headerRow10.CreateCell(2).SetCellValue(string.Empty);
                headerRow10.GetCell(0).CellStyle = style7;
                headerRow10.GetCell(1).CellStyle = style7;
                headerRow10.GetCell(2).CellStyle = style7;
            }

            HSSFRow headerRow11 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            headerRow11.HeightInPoints = 25;
            // A grey filler row with blank status cells sits between the upper and lower limit
            // rows for each sensor.
            headerRow11.CreateCell(0).SetCellValue(T._("理想区域"));
            headerRow11.CreateCell(1).SetCellValue(string.Empty);
            headerRow11.CreateCell(2).SetCellValue(string.Empty);
            headerRow11.GetCell(0).CellStyle = style15;
            headerRow11.GetCell(1).CellStyle = style15;
            headerRow11.GetCell(2).CellStyle = style15;

            // The lower limit is checked against Public.UnsedLowerSensor1. A status other than the
            // normal text here uses styleCell3blue, which is centered and date-formatted, unlike
            // the left-aligned style12.
            if (LanroVelar.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
            {
                style7 = style12;
                HSSFRow headerRow12 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                headerRow12.HeightInPoints = 25;
                headerRow12.CreateCell(0).SetCellValue(T._("低于1:"));
                headerRow12.CreateCell(1).SetCellValue(string.Empty);
                headerRow12.CreateCell(2).SetCellValue(string.Empty);
                headerRow12.GetCell(0).CellStyle = style7;
                headerRow12.GetCell(1).CellStyle = style7;
                headerRow12.GetCell(2).CellStyle = style7;
            }
            else
            {
                if (LanroVelar.AlarmStatusDownTempDesc[0] == T._("正常"))
                {
                    style7 = style12;
                }
                else
                {
                    style7 = styleCell3blue;
                }
                HSSFRow headerRow12 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                headerRow12.HeightInPoints = 25;
                headerRow12.CreateCell(0).SetCellValue(T._("低于1:") + LanroVelar.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit);
                headerRow12.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[0]);
                headerRow12.CreateCell(2).SetCellValue(string.Empty);
                headerRow12.GetCell(0).CellStyle = style7;
                headerRow12.GetCell(1).CellStyle = style7;
                headerRow12.GetCell(2).CellStyle = style7;
            }

            // Rows 15 to 17 for the second sensor exist only when Sensor2AlarmAviable is true.
            // Otherwise the statistics heading comes straight after, at row 15.
            if (LanroVelar.Sensor2AlarmAviable)
            {   //记录2传感器的高报警相对湿度设置
                // The upper humidity row is blank only when UpperLimitHumiValue[0] equals both the
                // upper and the lower unused value for sensor 2. In every other case the limit and
                // its status are printed.
                if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                {
                    style7 = style12;
                    HSSFRow headerRow13 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                    headerRow13.HeightInPoints = 25;
                    headerRow13.CreateCell(0).SetCellValue(T._("高于:"));
                    headerRow13.CreateCell(1).SetCellValue(string.Empty);
                    headerRow13.CreateCell(2).SetCellValue(string.Empty);
                    headerRow13.GetCell(0).CellStyle = style7;
                    headerRow13.GetCell(1).CellStyle = style7;
                    headerRow13.GetCell(2).CellStyle = style7;
                }
                else
                {
                    if (LanroVelar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                    {
                        style7 = style12;
                    }
                    else
                    {
                        style7 = style13;
                    }
                    HSSFRow headerRow13 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                    headerRow13.HeightInPoints = 25;
                    headerRow13.CreateCell(0).SetCellValue(T._("高于:") + LanroVelar.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit);
                    headerRow13.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusUpHumiDesc[0]);
                    headerRow13.CreateCell(2).SetCellValue(string.Empty);
                    headerRow13.GetCell(0).CellStyle = style7;
                    headerRow13.GetCell(1).CellStyle = style7;
                    headerRow13.GetCell(2).CellStyle = style7;
                }

                HSSFRow headerRow14 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                headerRow14.HeightInPoints = 25;
                headerRow14.CreateCell(0).SetCellValue(T._("理想区域"));
                headerRow14.CreateCell(1).SetCellValue(string.Empty);
                headerRow14.CreateCell(2).SetCellValue(string.Empty);
                headerRow14.GetCell(0).CellStyle = style15;
                headerRow14.GetCell(1).CellStyle = style15;
                headerRow14.GetCell(2).CellStyle = style15;

                // The lower humidity row is blank only when LowerLimitHumiValue[0] equals the
                // negation of both unused values for sensor 2.
                if (LanroVelar.LowerLimitHumiValue[0] == -Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.LowerLimitHumiValue[0] == -Public.UnsedLowerSensor2(LanroVelar))
                {
                    style7 = style12;
                    HSSFRow headerRow15 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                    headerRow15.HeightInPoints = 25;
                    headerRow15.CreateCell(0).SetCellValue(T._("低于:"));
                    headerRow15.CreateCell(1).SetCellValue(string.Empty);
                    headerRow15.CreateCell(2).SetCellValue(string.Empty);
                    headerRow15.GetCell(0).CellStyle = style7;
                    headerRow15.GetCell(1).CellStyle = style7;
                    headerRow15.GetCell(2).CellStyle = style7;
                }
                else
                {
                    if (LanroVelar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                    {
                        style7 = style12;
                    }
                    else
                    {
                        style7 = styleCell3blue;
                    }

                    HSSFRow headerRow15 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
                    headerRow15.HeightInPoints = 25;
                    headerRow15.CreateCell(0).SetCellValue(T._("低于:") + LanroVelar.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit);
                    headerRow15.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusDownHumiDesc[0]);
                    headerRow15.CreateCell(2).SetCellValue(string.Empty);
                    headerRow15.GetCell(0).CellStyle = style7;
                    headerRow15.GetCell(1).CellStyle = style7;
                    headerRow15.GetCell(2).CellStyle = style7;
                }
            }



            //统计信息
            HSSFRow infoRow = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            // The statistics heading lands on row 15 without second-sensor alarms and on row 18
            // with them, because its index follows excelRowIndex.
            infoRow.HeightInPoints = 25;
            infoRow.CreateCell(0).SetCellValue(T._("统计信息"));

            infoRow.GetCell(0).CellStyle = style1;
            sheet.AddMergedRegion(new CellRangeAddress(excelRowIndex, excelRowIndex, 0, 5));

            HSSFRow infoRow5 = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            infoRow5.HeightInPoints = 25;
            infoRow5.CreateCell(0).SetCellValue(T._("已记录次数"));
            ICell numberCell = infoRow5.CreateCell(1);
            // The record count is written as text through ToString, like the capacity above.
            numberCell.SetCellValue(LanroVelar.RecordsNumberActual.ToString());
            infoRow5.CreateCell(2).SetCellValue(string.Empty);
            infoRow5.CreateCell(3).SetCellValue(T._("平均动力学温度(MKT)"));
            // The MKT cell receives the ready-made MKTDSC string rather than a number.
            infoRow5.CreateCell(4).SetCellValue(LanroVelar.MKTDSC);
            infoRow5.GetCell(0).CellStyle = styleCell;
            infoRow5.GetCell(1).CellStyle = styleCell;
            infoRow5.GetCell(2).CellStyle = styleCell;
            infoRow5.GetCell(3).CellStyle = styleCell;
            infoRow5.GetCell(4).CellStyle = styleCell;

            HSSFRow infoRow6 = (HSSFRow)sheet.CreateRow(++excelRowIndex);

            infoRow6.HeightInPoints = 25;
            infoRow6.CreateCell(0).SetCellValue(T._("首条记录时间"));
            infoRow6.CreateCell(1).SetCellValue(LanroVelar.FirstRecordTimeDSC);
            infoRow6.CreateCell(2).SetCellValue(string.Empty);
            infoRow6.CreateCell(3).SetCellValue(T._("末条记录时间"));
            infoRow6.CreateCell(4).SetCellValue(LanroVelar.LastRecordTIimeDSC);
            infoRow6.GetCell(0).CellStyle = styleCell;
            infoRow6.GetCell(1).CellStyle = styleValue1;
            infoRow6.GetCell(2).CellStyle = styleCell;
            infoRow6.GetCell(3).CellStyle = styleCell;
            infoRow6.GetCell(4).CellStyle = styleValue1;

            HSSFRow infoRow7 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow7.HeightInPoints = 25;
            infoRow7.CreateCell(0).SetCellValue(T._("最大值") + "(" + Public.Sensor1Name + ")");
            // N/A replaces the maximum when MaxTemValue equals Default.ErrorValueSoftware.
            // Otherwise MaxTemDSC plus the sensor-1 unit is written.
            if (LanroVelar.MaxTemValue == Default.ErrorValueSoftware || LanroVelar.MaxTemValue == Default.ErrorValueSoftware)
            {
                infoRow7.CreateCell(1).SetCellValue(Default.NotApplicable);
            }
            else
            {
                infoRow7.CreateCell(1).SetCellValue(LanroVelar.MaxTemDSC + Public.Sensor1Unit);
            }
            
            infoRow7.CreateCell(2).SetCellValue(string.Empty);
            infoRow7.CreateCell(3).SetCellValue(T._("最小值") + "(" + Public.Sensor1Name + ")");
            if (LanroVelar.MinTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
            {
                infoRow7.CreateCell(4).SetCellValue(Default.NotApplicable);
            }
            else
            {
                infoRow7.CreateCell(4).SetCellValue(LanroVelar.MinTemDSC + Public.Sensor1Unit);
            }
            
            infoRow7.GetCell(0).CellStyle = styleCell;
            infoRow7.GetCell(1).CellStyle = styleValue1;
            infoRow7.GetCell(2).CellStyle = styleCell;
            infoRow7.GetCell(3).CellStyle = styleCell;
            infoRow7.GetCell(4).CellStyle = styleValue1;

            HSSFRow infoRow8 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow8.HeightInPoints = 25;
            infoRow8.CreateCell(0).SetCellValue(T._("平均值") + "(" + Public.Sensor1Name + ")");
            // The average cell shows N/A when either AverageTemValue or MinTemValue equals
            // Default.ErrorValueSoftware.
            if (LanroVelar.AverageTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
            {
                infoRow8.CreateCell(1).SetCellValue(Default.NotApplicable);
            }
            else
            {
                infoRow8.CreateCell(1).SetCellValue(LanroVelar.AverageTemDSC + Public.Sensor1Unit);
            }

            infoRow8.CreateCell(2).SetCellValue(string.Empty);
            infoRow8.CreateCell(3).SetCellValue(T._("记录时长"));
            infoRow8.CreateCell(4).SetCellValue(LanroVelar.ElapsedTimeDesc);
            infoRow8.GetCell(0).CellStyle = styleCell;
            infoRow8.GetCell(1).CellStyle = styleCell;
            infoRow8.GetCell(2).CellStyle = styleCell;
            infoRow8.GetCell(3).CellStyle = styleCell;
            infoRow8.GetCell(4).CellStyle = styleCell;

            HSSFRow infoRow20 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow20.HeightInPoints = 25;
            infoRow20.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
            infoRow20.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredTempDSC);
            infoRow20.CreateCell(2).SetCellValue(string.Empty);
            infoRow20.CreateCell(3).SetCellValue(string.Empty);
            infoRow20.CreateCell(4).SetCellValue(string.Empty);
            infoRow20.GetCell(0).CellStyle = styleCell;
            infoRow20.GetCell(1).CellStyle = styleCell;
            infoRow20.GetCell(2).CellStyle = styleCell;
            infoRow20.GetCell(3).CellStyle = styleCell;
            infoRow20.GetCell(4).CellStyle = styleCell;

            // The three second-sensor statistics rows are created before the branch, so they take
            // the same row positions in both cases. Only their content and style differ below.
            HSSFRow infoRow9 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow9.HeightInPoints = 25;

            HSSFRow infoRow10 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow10.HeightInPoints = 25;

            HSSFRow infoRow11 = (HSSFRow)sheet.CreateRow(++excelRowIndex);
            infoRow11.HeightInPoints = 25;

            // With second-sensor alarms, each statistic falls back to N/A on its own when its
            // value equals Default.ErrorValueSoftware. Without them, every value is N/A and the
            // whole block uses the grey styleCell1.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                infoRow9.CreateCell(0).SetCellValue(T._("最大值") + "(" + Public.Sensor2Name + ")");
                if (LanroVelar.MaxHumiValue == Default.ErrorValueSoftware)
                {
                    infoRow9.CreateCell(1).SetCellValue(Default.NotApplicable);
                }
                else
                {
                    infoRow9.CreateCell(1).SetCellValue(LanroVelar.MaxHumiDSC + Public.Sensor2Unit);
                }
                
                infoRow9.CreateCell(2).SetCellValue(string.Empty);
                infoRow9.CreateCell(3).SetCellValue(T._("最小值") + "(" + Public.Sensor2Name + ")");
                if (LanroVelar.MinHumiValue == Default.ErrorValueSoftware)
                {
                    infoRow9.CreateCell(4).SetCellValue(Default.NotApplicable);
                }
                else
                {
                    infoRow9.CreateCell(4).SetCellValue(LanroVelar.MinHumiDSC + Public.Sensor2Unit);
                }
                
                infoRow9.GetCell(0).CellStyle = styleCell;
                infoRow9.GetCell(1).CellStyle = styleValue1;
                infoRow9.GetCell(2).CellStyle = styleCell;
                infoRow9.GetCell(3).CellStyle = styleCell;
                infoRow9.GetCell(4).CellStyle = styleValue1;

                infoRow10.CreateCell(0).SetCellValue(T._("平均值") + "(" + Public.Sensor2Name + ")");
                if (LanroVelar.AverageHumiValue == Default.ErrorValueSoftware)
                {
                    infoRow10.CreateCell(1).SetCellValue(Default.NotApplicable);
                }
                else
                {
                    infoRow10.CreateCell(1).SetCellValue(LanroVelar.AverageHumiDSC + Public.Sensor2Unit);
                }
                
                infoRow10.CreateCell(2).SetCellValue(string.Empty);
                infoRow10.CreateCell(3).SetCellValue(string.Empty);
                infoRow10.CreateCell(4).SetCellValue(string.Empty);
                infoRow10.GetCell(0).CellStyle = styleCell;
                infoRow10.GetCell(1).CellStyle = styleCell;
                infoRow10.GetCell(2).CellStyle = styleCell;
                infoRow10.GetCell(3).CellStyle = styleCell;
                infoRow10.GetCell(4).CellStyle = styleCell;

                infoRow11.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                infoRow11.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredHumiDSC);
                infoRow11.CreateCell(2).SetCellValue(string.Empty);
                infoRow11.CreateCell(3).SetCellValue(string.Empty);
                infoRow11.CreateCell(4).SetCellValue(string.Empty);
                infoRow11.GetCell(0).CellStyle = styleCell;
                infoRow11.GetCell(1).CellStyle = styleCell;
                infoRow11.GetCell(2).CellStyle = styleCell;
                infoRow11.GetCell(3).CellStyle = styleCell;
                infoRow11.GetCell(4).CellStyle = styleCell;
            }
            else
            {
                infoRow9.CreateCell(0).SetCellValue(T._("最大值") + "(" + Public.Sensor2Name + ")");
                infoRow9.CreateCell(1).SetCellValue(Default.NotApplicable);
                infoRow9.CreateCell(2).SetCellValue(string.Empty);
                infoRow9.CreateCell(3).SetCellValue(T._("最小值") + "(" + Public.Sensor2Name + ")");
                infoRow9.CreateCell(4).SetCellValue(Default.NotApplicable);
                infoRow9.GetCell(0).CellStyle = styleCell1;
                infoRow9.GetCell(1).CellStyle = styleCell1;
                infoRow9.GetCell(2).CellStyle = styleCell1;
                infoRow9.GetCell(3).CellStyle = styleCell1;
                infoRow9.GetCell(4).CellStyle = styleCell1;

                infoRow10.CreateCell(0).SetCellValue(T._("平均值") + "(" + Public.Sensor2Name + ")");
                infoRow10.CreateCell(1).SetCellValue(Default.NotApplicable);
                infoRow10.CreateCell(2).SetCellValue(string.Empty);
                infoRow10.CreateCell(3).SetCellValue(string.Empty);
                infoRow10.CreateCell(4).SetCellValue(string.Empty);
                infoRow10.GetCell(0).CellStyle = styleCell1;
                infoRow10.GetCell(1).CellStyle = styleCell1;
                infoRow10.GetCell(2).CellStyle = styleCell1;
                infoRow10.GetCell(3).CellStyle = styleCell1;
                infoRow10.GetCell(4).CellStyle = styleCell1;

                infoRow11.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                infoRow11.CreateCell(1).SetCellValue(Default.NotApplicable);
                infoRow11.CreateCell(2).SetCellValue(string.Empty);
                infoRow11.CreateCell(3).SetCellValue(string.Empty);
                infoRow11.CreateCell(4).SetCellValue(string.Empty);
                infoRow11.GetCell(0).CellStyle = styleCell1;
                infoRow11.GetCell(1).CellStyle = styleCell1;
                infoRow11.GetCell(2).CellStyle = styleCell1;
                infoRow11.GetCell(3).CellStyle = styleCell1;
                infoRow11.GetCell(4).CellStyle = styleCell1;

            }


            // The data table header is fixed at row 28. The summary ends at row 23 without
            // second-sensor alarms and at row 26 with them (heading at 15 or 18, plus eight rows),
            // so at least row 27 stays empty between the summary and the table.
            tagRowIndex = 28;
            HSSFRow tableColumn = (HSSFRow)sheet.CreateRow(tagRowIndex);
            // Table header style: 10-point bold at weight 700, centered.
            HSSFCellStyle stylecolumn = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            HSSFFont fontcolumn = (HSSFFont)hWorkbook.CreateFont();
            fontcolumn.FontHeightInPoints = 10;
            fontcolumn.Boldweight = 700;
            stylecolumn.SetFont(fontcolumn);
            stylecolumn.Alignment = HorizontalAlignment.Center;

            tableColumn.CreateCell(0).SetCellValue(T._("序号"));
            tableColumn.GetCell(0).CellStyle = stylecolumn;
            tableColumn.CreateCell(1).SetCellValue(T._("时间"));
            tableColumn.GetCell(1).CellStyle = stylecolumn;
            // Each sensor column is titled with its name plus unit. The fourth header is written
            // even when no second-sensor values are filled in.
            tableColumn.CreateCell(2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
            tableColumn.GetCell(2).CellStyle = stylecolumn;
            tableColumn.CreateCell(3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);
            tableColumn.GetCell(3).CellStyle = stylecolumn;

            //自动字体颜色
            HSSFCellStyle stylecell1 = (HSSFCellStyle)hWorkbook.CreateCellStyle();
            // stylecell1 and stylecell2 start as empty styles and are overwritten for every data
            // row. After the loop, stylecell1 holds the last row's value style, or this empty
            // style if RecordDT has no rows. That value is then passed to the signature and audit
            // sheets.
            HSSFCellStyle stylecell2 = (HSSFCellStyle)hWorkbook.CreateCellStyle();

            // Data rows start at row 29, one row per DataRow in RecordDT order.
            ++tagRowIndex;


            // Each DataRow must provide num, Time, Value1, Mark and Pause, plus Value2 when
            // second-sensor alarms are available. Value1, Mark and Pause are unboxed directly
            // outside any try, so a missing column or a value not stored as float or bool throws
            // and ends the export.
            foreach (DataRow row in LanroVelar.RecordDT.Rows)
            {
                HSSFRow dataRow = (HSSFRow)sheet.CreateRow(tagRowIndex);
                
                // The color is decided from Value1 first: an error value gives grey, at or above
                // the upper limit gives red, at or below the lower limit gives blue, and anything
                // else gives black. Example: with limits 8.0 and 2.0, readings of exactly 8.0 and
                // 2.0 turn red and blue, because both comparisons include the limit.
                if ((float)row["Value1"] == Default.ErrorValueSoftware)
                {
                    stylecell1 = style23;
                    stylecell2 = styleCell3grey;
                }
                else if ((float)row["Value1"] >= LanroVelar.UpperLimitTempValue[0])
                {
                    stylecell1 = style21;
                    stylecell2 = styleCell3red;
                }
                else if ((float)row["Value1"] <= LanroVelar.LowerLimitTempValue[0])
                {
                    stylecell1 = style22;
                    stylecell2 = styleCell3blue;
                }
                else
                {
                    stylecell1 = style20;
                    stylecell2 = styleCell3black;
                }


                if (LanroVelar.Sensor2AlarmAviable)
                {
                    try
                    {
                        // Value2 can change the color only when Value1 left the row black, so a
                        // temperature alarm or error color takes priority over a humidity alarm.
                        if (stylecell1 == style20)
                        {
                            if ((float)row["Value2"] >= LanroVelar.UpperLimitHumiValue[0])
                            {
                                stylecell1 = style21;
                                stylecell2 = styleCell3red;
                            }
                            else if ((float)row["Value2"] <= LanroVelar.LowerLimitHumiValue[0])
                            {
                                stylecell1 = style22;
                                stylecell2 = styleCell3blue;
                            }
                            else
                            {
                                stylecell1 = style20;
                                stylecell2 = styleCell3black;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception while reading Value2, such as a missing column or a value
                        // that is not a float, leaves the row black instead of failing the export.
                        stylecell1 = style20;
                        stylecell2 = styleCell3black;
                    }
                }
                // A marked row is always green, overriding any alarm or error color chosen above.
                if ((bool)row["Mark"])
                {
                    stylecell1 = style16;
                    stylecell2 = styleCell3;
                }

                ICell cell = dataRow.CreateCell(0);
                // The sequence number is written as a string, so Excel treats it as text.
                string Num = row["num"].ToString();
                cell.SetCellValue(Num);
                cell.CellStyle = stylecell1;

                ICell cell1 = dataRow.CreateCell(1);
                // Time goes through Convert.ToDateTime and is written as a formatted string. The
                // date format in the styleCell3 styles therefore has no effect; only their color
                // and centering apply.
                string timeStamp1 = Convert.ToDateTime(row["Time"]).ToString(Default.DateTimeFormat);
                cell1.SetCellValue(timeStamp1);
                cell1.CellStyle = stylecell2;

                
               // A paused row shows the pause label in column 2 and gets no column 3 cell at all,
               // whatever its sensor values are.
               if ((bool)row["Pause"])
                {
                    ICell cell2 = dataRow.CreateCell(2);
                    cell2.SetCellValue(T._("暂停"));
                    cell2.CellStyle = stylecell1;
                }
                else
                {
                    // Error readings show as NC. Other values are rounded to one decimal and
                    // stored as numbers; for example, 23.46 becomes 23.5 and displays through the
                    // "0.0" format.
                    if ((float)row["Value1"] == Default.ErrorValueSoftware || (float)row["Value1"] == Default.ErrorValueSoftware)
                    {
                        ICell cell2 = dataRow.CreateCell(2);
                        cell2.SetCellValue(T._("NC"));
                        cell2.CellStyle = stylecell1;
                    }
                    else
                    {
                        ICell cell2 = dataRow.CreateCell(2);
                        double Value1 = Math.Round(Convert.ToSingle(row["Value1"]), 1);
                        cell2.SetCellValue(Value1);
                        cell2.CellStyle = stylecell1;
                    }


                    // Column 3 is filled only when second-sensor alarms are available. Otherwise
                    // the cell is never created and stays empty.
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        try
                        {
                            if ((float)row["Value2"] == Default.ErrorValueSoftware || (float)row["Value2"] == Default.ErrorValueSoftware)
                            {
                                ICell cell3 = dataRow.CreateCell(3);
                                cell3.SetCellValue(T._("NC"));
                                cell3.CellStyle = stylecell1;
                            }
                            else
                            {
                                ICell cell3 = dataRow.CreateCell(3);
                                double Value2 = Math.Round(Convert.ToSingle(row["Value2"]), 1);
                                cell3.SetCellValue(Value2);
                                cell3.CellStyle = stylecell1;
                            }
                        }
                        catch (Exception)
                        {
                            // If Value2 cannot be read as a float, NC is written so the row still
                            // has a column 3 cell.
                            ICell cell3 = dataRow.CreateCell(3);
                            cell3.SetCellValue(T._("NC"));
                            cell3.CellStyle = stylecell1;
                        }
                    }
                }
                // The index advances once per DataRow, so the table's last row is 28 +
                // RecordDT.Rows.Count.
                tagRowIndex++;
            }

            //签注信息excel
            List<SignInfo> SignList = getSignInfos(LanroVelar);
            // The signature sheet is added only when getSignInfos returns at least one entry, and
            // it comes after the chart sheet.
            if (SignList.Count > 0)
            {
                HSSFSheet sheet1 = (HSSFSheet)hWorkbook.CreateSheet(T._("签注信息"));
                signTableExcel(sheet1, stylecell1, SignList);
            }
            //审计追踪excel

            List<UserLog> RecentLogList = getLogInfos(LanroVelar);
            // The audit sheet follows the same rule, so it is the last tab whenever it exists.
            if (RecentLogList.Count > 0)
            {
                HSSFSheet sheet1 = (HSSFSheet)hWorkbook.CreateSheet(T._("审计信息"));
                recentLogsTableEXCEL(sheet1, stylecell1, RecentLogList);
            }

            // The caller receives the stream and is responsible for disposing of it; nothing here
            // closes it.
            MemoryStream NPOIToMemoryOfMailForImg = new MemoryStream();
            {
                hWorkbook.Write(NPOIToMemoryOfMailForImg);


                NPOIToMemoryOfMailForImg.Flush();
                // After Write the position sits at the end of the data. Rewinding to 0 lets the
                // caller read or copy the workbook from the start.
                NPOIToMemoryOfMailForImg.Position = 0;

                return NPOIToMemoryOfMailForImg;

            }

        }
    }
}
