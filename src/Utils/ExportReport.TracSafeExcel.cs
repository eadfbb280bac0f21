using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LanroVel.Consts;
using LanroVel.Models;
using Microsoft.Win32;
using NGettext;
using NLog;
using System.Windows.Forms;
using System.Data;
using LanroVel.Services.USB.Hid;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace LanroVel.Utils
{
    partial class ExportReport
    {

        //CSafe Excel
        private MemoryStream ExportExcelSingleUsb4CSafe(USBParameters LanroVelar, string time)
        {
            HSSFWorkbook wk = new HSSFWorkbook();
            HSSFSheet sheet = null;
            HSSFSheet sheet1 = null;

            // The counter starts at -1 because every row is created with CurrentNumber += 1. That
            // makes the first row index 0, and CurrentNumber always holds the index of the last
            // row written.
            int CurrentNumber = -1; // 当前行  
            string Operation = string.Empty;//操作 

            List<string> ArrayTemp = new List<string>();
            // This returns the number of data columns and fills ArrayTemp with their header texts.
            // Column widths, merges and the reading header all depend on these two values.
            int Colcount = dataTableColumnNumber4CSafeExcel(LanroVelar, ref ArrayTemp);

            string Model = LanroVelar.LoggerStartTimeValue.ToString("yyMMdd") + "-" + LanroVelar.SerialNum;//数据表标题
            // A sheet in the Excel 2003 format holds at most 65536 rows (indexes 0 to 65535). With
            // 65535 or more readings, the info rows plus the readings cannot fit on one sheet. So
            // both data sheets are created here with numbered names, and the second sheet takes
            // the overflow.
            if (LanroVelar.RecordDT.Rows.Count >= 65535)
            {
                Model = T._("数据表") + "_1";
                sheet = (HSSFSheet)wk.CreateSheet(Model);
                sheet1 = (HSSFSheet)wk.CreateSheet(T._("数据表") + "_2");

                for (int i = 0; i < Colcount; i++)
                {
                    // The column width is in 1/256 of a character, so 6400 is 25 characters.
                    sheet1.SetColumnWidth(i, 6400);
                }
            }

            if (sheet == null)
            {
                sheet = (HSSFSheet)wk.CreateSheet(Model);
            }

            for (int i = 0; i < Colcount; i++)
            {
                sheet.SetColumnWidth(i, 6400);
            }

            HSSFFont font_Green = (HSSFFont)wk.CreateFont();
            font_Green.Color = HSSFColor.BrightGreen.Index;

            HSSFFont font_Black = (HSSFFont)wk.CreateFont();
            font_Black.Color = HSSFColor.Black.Index;

            HSSFFont font_Red = (HSSFFont)wk.CreateFont();
            font_Red.Color = HSSFColor.Red.Index;

            HSSFFont font_Blue = (HSSFFont)wk.CreateFont();
            font_Blue.Color = HSSFColor.Blue.Index;

            HSSFFont font_Gray = (HSSFFont)wk.CreateFont();
            font_Gray.Color = HSSFColor.Grey50Percent.Index;



            /**************************excel数据表行格式******************************/

            HSSFCellStyle cellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont Devicefont = (HSSFFont)wk.CreateFont();
            Devicefont.FontHeightInPoints = 20;
            Devicefont.IsBold = false;
            Devicefont.Color = HSSFColor.Blue.Index;
            cellStyle1.SetFont(Devicefont);
            cellStyle1.Alignment = HorizontalAlignment.Center;

            HSSFCellStyle CenterCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont CenterCellStyleFont = (HSSFFont)wk.CreateFont();
            CenterCellStyleFont.FontHeightInPoints = 15;
            CenterCellStyleFont.Boldweight = 300;
            CenterCellStyle.SetFont(CenterCellStyleFont);
            CenterCellStyle.Alignment = HorizontalAlignment.Left;

            HSSFCellStyle RedFont10 = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont RedFont10font = (HSSFFont)wk.CreateFont();
            RedFont10font.Color = HSSFColor.Red.Index;
            RedFont10font.FontHeightInPoints = 14;
            RedFont10font.Boldweight = 100;
            RedFont10.SetFont(RedFont10font);
            RedFont10.Alignment = HorizontalAlignment.Right;


            HSSFCellStyle GrayFont11 = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont GrayFont11font = (HSSFFont)wk.CreateFont();
            GrayFont11font.FontHeightInPoints = 14;
            GrayFont11font.Boldweight = 100;
            GrayFont11.SetFont(GrayFont11font);
            GrayFont11.Alignment = HorizontalAlignment.Right;

            HSSFCellStyle dataCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont dataCellStylefont = (HSSFFont)wk.CreateFont();
            dataCellStylefont.FontHeightInPoints = 10;
            dataCellStylefont.Boldweight = 200;
            dataCellStyle.SetFont(dataCellStylefont);
            // The "0.0" format shows numeric cells with one decimal place, for example 23.456 as
            // 23.5.
            dataCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            dataCellStyle.Alignment = HorizontalAlignment.Left;



            /**************************excel数据表 单元格格式******************************/

            HSSFDataFormat format = (HSSFDataFormat)wk.CreateDataFormat();
            HSSFCellStyle GreenCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            // The date/time styles use the application's own format string. That format is
            // registered through the workbook's data format table, because it is not a built-in
            // format.
            GreenCellStyle.DataFormat = format.GetFormat(Default.DateTimeFormat);
            GreenCellStyle.Alignment = HorizontalAlignment.Center; //水平剧中
            GreenCellStyle.SetFont(font_Green);

            HSSFCellStyle GrayCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            GrayCellStyle.DataFormat = format.GetFormat(Default.DateTimeFormat);
            GrayCellStyle.Alignment = HorizontalAlignment.Center; //水平剧中
            GrayCellStyle.SetFont(font_Gray);

            HSSFCellStyle RedCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            RedCellStyle.DataFormat = format.GetFormat(Default.DateTimeFormat);
            RedCellStyle.Alignment = HorizontalAlignment.Center; //水平剧中
            RedCellStyle.SetFont(font_Red);

            HSSFCellStyle BlueCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            BlueCellStyle.DataFormat = format.GetFormat(Default.DateTimeFormat);
            BlueCellStyle.Alignment = HorizontalAlignment.Center; //水平剧中
            BlueCellStyle.SetFont(font_Blue);

            HSSFCellStyle BlackCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            BlackCellStyle.DataFormat = format.GetFormat(Default.DateTimeFormat);
            BlackCellStyle.Alignment = HorizontalAlignment.Center; //水平剧中
            BlackCellStyle.SetFont(font_Black);

            HSSFCellStyle GreenCellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            GreenCellStyle1.Alignment = HorizontalAlignment.Center; //水平剧中
            GreenCellStyle1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            GreenCellStyle1.SetFont(font_Green);

            HSSFCellStyle GrayCellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            GrayCellStyle1.Alignment = HorizontalAlignment.Center; //水平剧中
            GrayCellStyle1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            GrayCellStyle1.SetFont(font_Gray);

            HSSFCellStyle RedCellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            RedCellStyle1.Alignment = HorizontalAlignment.Center; //水平剧中
            RedCellStyle1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            RedCellStyle1.SetFont(font_Red);

            HSSFCellStyle BlueCellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            BlueCellStyle1.Alignment = HorizontalAlignment.Center; //水平剧中
            BlueCellStyle1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            BlueCellStyle1.SetFont(font_Blue);

            HSSFCellStyle BlackCellStyle1 = (HSSFCellStyle)wk.CreateCellStyle();
            BlackCellStyle1.Alignment = HorizontalAlignment.Center; //水平剧中
            BlackCellStyle1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            BlackCellStyle1.SetFont(font_Black);

            HSSFCellStyle BlackCellStyle2 = (HSSFCellStyle)wk.CreateCellStyle();
            BlackCellStyle2.Alignment = HorizontalAlignment.Left;
            BlackCellStyle2.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            BlackCellStyle2.SetFont(font_Black);

            HSSFCellStyle RedCellStyle2 = (HSSFCellStyle)wk.CreateCellStyle();
            RedCellStyle2.Alignment = HorizontalAlignment.Left;
            RedCellStyle2.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            RedCellStyle2.SetFont(font_Red);


            HSSFCellStyle GrayCellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            GrayCellStyle3.Alignment = HorizontalAlignment.Left;
            GrayCellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            GrayCellStyle3.SetFont(font_Gray);

            HSSFCellStyle RedCellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            RedCellStyle3.Alignment = HorizontalAlignment.Left;
            // The "0" format shows whole numbers only, for example 54.6 as 55.
            RedCellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            RedCellStyle3.SetFont(font_Red);

            HSSFCellStyle BlueCellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            BlueCellStyle3.Alignment = HorizontalAlignment.Left;
            BlueCellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            BlueCellStyle3.SetFont(font_Blue);

            HSSFCellStyle BlackCellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            BlackCellStyle3.Alignment = HorizontalAlignment.Left;
            BlackCellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            BlackCellStyle3.SetFont(font_Black);



            // The document properties are set to empty strings so no author, company or
            // application text is written into the file. Only the creation time is filled in.
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "";
            wk.DocumentSummaryInformation = dsi ;


            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = ""; //填加xls文件作者信息
            si.ApplicationName = ""; //填加xls文件创建程序信息
            si.LastAuthor = ""; //填加xls文件最后保存者信息
            si.Comments = "";
            si.Title = ""; //填加xls文件标题信息
            si.Subject = ""; //填加文件主题信息
            si.CreateDateTime = DateTime.Now;
            wk.SummaryInformation = si;



            //文档创建时间
            NewExcelInfo(sheet, T._("文件创建于:") + time, Colcount, CenterCellStyle, ref CurrentNumber);

            // A unit value of 0 selects the Celsius note; any other value selects Fahrenheit.
            if (LanroVelar.SensorTempUnitVAL == 0)
            {
                NewExcelInfo(sheet, "Note:All temperatures are in Degree Celsius. All humidity are in percentage.", Colcount, CenterCellStyle, ref CurrentNumber);
            }
            else
            {
                NewExcelInfo(sheet, "Note:All temperatures are in Degree Fahrenheit. All humidity are in percentage.", Colcount, CenterCellStyle, ref CurrentNumber);
            }

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            NewExcelInfo(sheet, T._("Device Information"), Colcount, CenterCellStyle, ref CurrentNumber);
            NewExcelValue(sheet, T._("设备型号"), LanroVelar.ModelDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("序列号"), LanroVelar.SerialNum, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("固件版本号"), LanroVelar.FirmwareVersionDesc, Colcount, ref CurrentNumber);
            if (LanroVelar.Sensor2AlarmAviable)
            {
                // With the second sensor's alarm available, both sensor names are listed before
                // the sensor type.
                Operation = Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + LanroVelar.SensorTypeTempDesc + ")";
            }
            else
            {
                Operation = Public.Sensor1Name + "(" + LanroVelar.SensorTypeTempDesc + ")";
            }
            NewExcelValue(sheet, T._("传感器类型"), Operation, Colcount, ref CurrentNumber);

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            NewExcelInfo(sheet, "Shipment Information", Colcount, CenterCellStyle, ref CurrentNumber);
            NewExcelValue(sheet, T._("客户名称"), LanroVelar.DeviceName, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("快递单号"), LanroVelar.CfgCodeDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("行程编码"), LanroVelar.TravelNum, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("行程描述"), LanroVelar.TravelDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("记录条数"), LanroVelar.RecordsNumberActual.ToString(), Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("开启时间"), LanroVelar.FirstRecordTimeDSC, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("停止时间"), LanroVelar.LastRecordTIimeDSC, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("记录时长"), LanroVelar.ElapsedTimeDesc, Colcount, ref CurrentNumber);

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            NewExcelInfo(sheet, "Configuration Information", Colcount, CenterCellStyle, ref CurrentNumber);
            NewExcelValue(sheet, T._("启动模式"), LanroVelar.StartModelDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("停止模式"), LanroVelar.StopModeSetDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("启动延时"), LanroVelar.DelayTimeDSC, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("时间基础"), LanroVelar.TimeZoneDesc, Colcount, ref CurrentNumber);
            // The interval is converted to text and then shortened for display.
            NewExcelValue(sheet, T._("记录间隔"), getShortTimeDHMS(Public.IntervalTimeToString(LanroVelar.IntervalValue)), Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("震动探测"), LanroVelar.ShockAvailableDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("震动阈值"), LanroVelar.ShockLimitDesc, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("光照探测"), LanroVelar.IlluminationDesc, Colcount, ref CurrentNumber);
            // The configuration time uses the same date/time format as the date cells.
            NewExcelValue(sheet, T._("配置时间"), LanroVelar.ConfigurationTime.ToString(Default.DateTimeFormat), Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("配置人员"), LanroVelar.Staff, Colcount, ref CurrentNumber);

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            HSSFRow rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
            rowt.HeightInPoints = 25;
            rowt.CreateCell(0).SetCellValue(T._("报警阈值"));
            rowt.CreateCell(1).SetCellValue(T._("报警延迟"));
            rowt.CreateCell(2).SetCellValue(T._("报警类型"));
            rowt.CreateCell(3).SetCellValue(T._("超限时长"));
            rowt.CreateCell(4).SetCellValue(T._("超限次数"));
            rowt.CreateCell(5).SetCellValue(T._("报警状态"));

            rowt.GetCell(0).CellStyle = CenterCellStyle;
            rowt.GetCell(1).CellStyle = CenterCellStyle;
            rowt.GetCell(2).CellStyle = CenterCellStyle;
            rowt.GetCell(3).CellStyle = CenterCellStyle;
            rowt.GetCell(4).CellStyle = CenterCellStyle;
            rowt.GetCell(5).CellStyle = CenterCellStyle;
            // The status column is merged from column 5 to the last data column so its text spans
            // the full table width. With 6 or fewer columns there is nothing to merge.
            if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }

            // An alarm mode of 0 writes only a blank row under the headers, so the alarm table has
            // no threshold rows.
            if (LanroVelar.AlarmModeTempValue == 0)
            {
                NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);
            }
            else
            {
                HSSFCellStyle AlarmCellStyle;

                //温度超上限阈值
                if (LanroVelar.AlarmStatusUpTempDesc[0] == T._("正常"))
                {
                    AlarmCellStyle = BlackCellStyle2;
                }
                else
                {
                    AlarmCellStyle = RedCellStyle2;
                }
                rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                rowt.HeightInPoints = 25;
                rowt.CreateCell(0).SetCellValue(T._("高于1:") + "(" + Public.Sensor1Name + ") " + LanroVelar.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint));
                rowt.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperTempDesc[0]);
                rowt.CreateCell(2).SetCellValue(LanroVelar.AlarmTypeUpperTempDesc[0]);
                rowt.CreateCell(3).SetCellValue(LanroVelar.TotalTimeUpTempDesc[0]);
                rowt.CreateCell(4).SetCellValue(LanroVelar.AlarmEventUpTemp[0].ToString());
                rowt.CreateCell(5).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[0]);

                rowt.GetCell(0).CellStyle = AlarmCellStyle;
                rowt.GetCell(1).CellStyle = AlarmCellStyle;
                rowt.GetCell(2).CellStyle = AlarmCellStyle;
                rowt.GetCell(3).CellStyle = AlarmCellStyle;
                rowt.GetCell(4).CellStyle = AlarmCellStyle;
                rowt.GetCell(5).CellStyle = AlarmCellStyle;
                if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }

                //理想区域
                rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                rowt.HeightInPoints = 25;
                rowt.CreateCell(0).SetCellValue(T._("理想区域"));
                rowt.CreateCell(1).SetCellValue(string.Empty);
                rowt.CreateCell(2).SetCellValue(string.Empty);
                rowt.CreateCell(3).SetCellValue(LanroVelar.ReasonableTimeTempDSC);
                rowt.CreateCell(4).SetCellValue(string.Empty);
                rowt.CreateCell(5).SetCellValue(string.Empty);

                rowt.GetCell(0).CellStyle = BlackCellStyle2;
                rowt.GetCell(1).CellStyle = BlackCellStyle2;
                rowt.GetCell(2).CellStyle = BlackCellStyle2;
                rowt.GetCell(3).CellStyle = BlackCellStyle2;
                rowt.GetCell(4).CellStyle = BlackCellStyle2;
                rowt.GetCell(5).CellStyle = BlackCellStyle2;

                if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }

                //温度低于阈值
                if (LanroVelar.AlarmStatusDownTempDesc[0] == T._("正常"))
                {
                    AlarmCellStyle = BlackCellStyle2;
                }
                else
                {
                    AlarmCellStyle = RedCellStyle2;
                }
                rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                rowt.HeightInPoints = 25;
                rowt.CreateCell(0).SetCellValue(T._("低于1:") + "(" + Public.Sensor1Name + ") " + LanroVelar.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint));
                rowt.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerTempDesc[0]);
                rowt.CreateCell(2).SetCellValue(LanroVelar.AlarmTypeLowerTempDesc[0]);
                rowt.CreateCell(3).SetCellValue(LanroVelar.TotalTimeDownTempDesc[0]);
                rowt.CreateCell(4).SetCellValue(LanroVelar.AlarmEventDownTemp[0].ToString());
                rowt.CreateCell(5).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[0]);

                rowt.GetCell(0).CellStyle = AlarmCellStyle;
                rowt.GetCell(1).CellStyle = AlarmCellStyle;
                rowt.GetCell(2).CellStyle = AlarmCellStyle;
                rowt.GetCell(3).CellStyle = AlarmCellStyle;
                rowt.GetCell(4).CellStyle = AlarmCellStyle;
                rowt.GetCell(5).CellStyle = AlarmCellStyle;

                if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }

                if (LanroVelar.Sensor2AlarmAviable)
                {
                    //湿度超上限阈值
                    rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                    rowt.HeightInPoints = 25;
                    // A limit equal to the unused sentinel means no upper humidity limit is
                    // configured. The row then shows "not applicable" with blank details instead
                    // of values.
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar))
                    {
                        AlarmCellStyle = BlackCellStyle2;
                        rowt.CreateCell(0).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ") " + Default.NotApplicable);
                        rowt.CreateCell(1).SetCellValue(string.Empty);
                        rowt.CreateCell(2).SetCellValue(string.Empty);
                        rowt.CreateCell(3).SetCellValue(string.Empty);
                        rowt.CreateCell(4).SetCellValue(string.Empty);
                        rowt.CreateCell(5).SetCellValue(string.Empty);
                        rowt.GetCell(0).CellStyle = AlarmCellStyle;
                        rowt.GetCell(1).CellStyle = AlarmCellStyle;
                        rowt.GetCell(2).CellStyle = AlarmCellStyle;
                        rowt.GetCell(3).CellStyle = AlarmCellStyle;
                        rowt.GetCell(4).CellStyle = AlarmCellStyle;
                        rowt.GetCell(5).CellStyle = AlarmCellStyle;
                    }
                    else
                    {
                        if (LanroVelar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                        {
                            AlarmCellStyle = BlackCellStyle2;
                        }
                        else
                        {
                            AlarmCellStyle = RedCellStyle2;
                        }
                        rowt.CreateCell(0).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ") " + LanroVelar.UpperLimitHumiValue[0].ToString(Default.Integer));
                        rowt.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperHumiDesc[0]);
                        rowt.CreateCell(2).SetCellValue(LanroVelar.AlarmTypeUpperHumiDesc[0]);
                        rowt.CreateCell(3).SetCellValue(LanroVelar.TotalTimeUpHumiDesc[0]);
                        rowt.CreateCell(4).SetCellValue(LanroVelar.AlarmEventUpHumi[0].ToString());
                        rowt.CreateCell(5).SetCellValue(LanroVelar.AlarmStatusUpHumiDesc[0]);
                        rowt.GetCell(0).CellStyle = AlarmCellStyle;
                        rowt.GetCell(1).CellStyle = AlarmCellStyle;
                        rowt.GetCell(2).CellStyle = AlarmCellStyle;
                        rowt.GetCell(3).CellStyle = AlarmCellStyle;
                        rowt.GetCell(4).CellStyle = AlarmCellStyle;
                        rowt.GetCell(5).CellStyle = AlarmCellStyle;
                    }
                    if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }

                    //湿度理想区域
                    rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                    rowt.HeightInPoints = 25;
                    rowt.CreateCell(0).SetCellValue(T._("理想区域"));
                    rowt.CreateCell(1).SetCellValue(string.Empty);
                    rowt.CreateCell(2).SetCellValue(string.Empty);
                    // The time in the ideal zone is left blank when either humidity limit equals
                    // an unused sentinel, because no zone is defined then.
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.UpperLimitHumiValue[0] == Public.UnsedLowerSensor1(LanroVelar) ||
                        LanroVelar.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                    {
                        rowt.CreateCell(3).SetCellValue(string.Empty);
                    }
                    else
                    {
                        rowt.CreateCell(3).SetCellValue(LanroVelar.ReasonableTimeHumiDSC);
                    }
                    rowt.CreateCell(4).SetCellValue(string.Empty);
                    rowt.CreateCell(5).SetCellValue(string.Empty);

                    // There is no style choice for this row; it reuses whatever AlarmCellStyle the
                    // upper humidity row just used. That row is black when normal or unused and
                    // red when in alarm.
                    rowt.GetCell(0).CellStyle = AlarmCellStyle;
                    rowt.GetCell(1).CellStyle = AlarmCellStyle;
                    rowt.GetCell(2).CellStyle = AlarmCellStyle;
                    rowt.GetCell(3).CellStyle = AlarmCellStyle;
                    rowt.GetCell(4).CellStyle = AlarmCellStyle;
                    rowt.GetCell(5).CellStyle = AlarmCellStyle;

                    //湿度低于阈值
                    rowt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                    rowt.HeightInPoints = 25;
                    // An unused lower humidity limit produces a label-only row with empty detail
                    // cells.
                    if (LanroVelar.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar))
                    {
                        AlarmCellStyle = BlackCellStyle2;
                        rowt.CreateCell(0).SetCellValue(T._("低于:"));
                        rowt.CreateCell(1).SetCellValue(string.Empty);
                        rowt.CreateCell(2).SetCellValue(string.Empty);
                        rowt.CreateCell(3).SetCellValue(string.Empty);
                        rowt.CreateCell(4).SetCellValue(string.Empty);
                        rowt.CreateCell(5).SetCellValue(string.Empty);
                        rowt.GetCell(0).CellStyle = AlarmCellStyle;
                        rowt.GetCell(1).CellStyle = AlarmCellStyle;
                        rowt.GetCell(2).CellStyle = AlarmCellStyle;
                        rowt.GetCell(3).CellStyle = AlarmCellStyle;
                        rowt.GetCell(4).CellStyle = AlarmCellStyle;
                        rowt.GetCell(5).CellStyle = AlarmCellStyle;
                    }
                    else
                    {
                        if (LanroVelar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                        {
                            AlarmCellStyle = BlackCellStyle2;
                        }
                        else
                        {
                            // A lower humidity alarm is shown in blue, centred and in "0.0"
                            // format, unlike the left-aligned red used for the other alarm rows.
                            AlarmCellStyle = BlueCellStyle1;
                        }
                        rowt.CreateCell(0).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ") " + LanroVelar.LowerLimitHumiValue[0].ToString(Default.Integer));
                        rowt.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerHumiDesc[0]);
                        rowt.CreateCell(2).SetCellValue(LanroVelar.AlarmTypeLowerHumiDesc[0]);
                        rowt.CreateCell(3).SetCellValue(LanroVelar.TotalTimeDownHumiDesc[0]);
                        rowt.CreateCell(4).SetCellValue(LanroVelar.AlarmEventDwonHumi[0].ToString());
                        rowt.CreateCell(5).SetCellValue(LanroVelar.AlarmStatusDownHumiDesc[0]);
                        rowt.GetCell(0).CellStyle = AlarmCellStyle;
                        rowt.GetCell(1).CellStyle = AlarmCellStyle;
                        rowt.GetCell(2).CellStyle = AlarmCellStyle;
                        rowt.GetCell(3).CellStyle = AlarmCellStyle;
                        rowt.GetCell(4).CellStyle = AlarmCellStyle;
                        rowt.GetCell(5).CellStyle = AlarmCellStyle;
                    }
                    if (Colcount > 5) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 5, Colcount - 1)); }
                }
            }

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            NewExcelInfo(sheet, "Logging Summary", Colcount, CenterCellStyle, ref CurrentNumber);
            // Only the first two characters of the sensor name are used as a tag. The name must be
            // at least two characters long, or Substring throws.
            NewExcelValue(sheet, T._("最大值") + "(" + Public.Sensor1Name.Substring(0, 2) + ")", LanroVelar.MaxTemValueTimeDesc4CSV, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("最小值") + "(" + Public.Sensor1Name.Substring(0, 2) + ")", LanroVelar.MinTemValueTimeDesc4CSV, Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("首次报警") + "(" + Public.Sensor1Name.Substring(0, 2) + ")", LanroVelar.FirstTiggeredTempDSC, Colcount, ref CurrentNumber);
            if (LanroVelar.Sensor2AlarmAviable)
            {
                NewExcelValue(sheet, T._("最大值") + "(" + Public.Sensor2Name.Substring(0, 2) + ")", LanroVelar.MaxHumiValueTimeDesc, Colcount, ref CurrentNumber);
                NewExcelValue(sheet, T._("最小值") + "(" + Public.Sensor2Name.Substring(0, 2) + ")", LanroVelar.MinHumiValueTimeDesc, Colcount, ref CurrentNumber);
                NewExcelValue(sheet, T._("首次报警") + "(" + Public.Sensor2Name.Substring(0, 2) + ")", LanroVelar.FirstTiggeredHumiDSC, Colcount, ref CurrentNumber);
            }
            // An average equal to either unused sentinel means no valid temperature average, so
            // "not applicable" is shown.
            if (LanroVelar.AverageTemValue == Public.UnsedUpperSensor1(LanroVelar) ||
                LanroVelar.AverageTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                Operation = Default.NotApplicable;
            }
            else
            {
                Operation = LanroVelar.AverageTemDSC;
            }
            // The humidity average is appended as " / value" only when the second sensor is
            // enabled and its average is not a sentinel. Otherwise the temperature text stays
            // unchanged.
            if (LanroVelar.AverageHumiValue == Public.UnsedUpperSensor2(LanroVelar) ||
                LanroVelar.AverageHumiValue == Public.UnsedLowerSensor2(LanroVelar) ||
                !LanroVelar.Sensor2AlarmAviable)
            {
                Operation += string.Empty;
            }
            else
            {
                Operation = Operation + " / " + LanroVelar.AverageHumiDSC + (LanroVelar.MinHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
            }
            NewExcelValue(sheet, T._("平均值"), Operation, Colcount, ref CurrentNumber);
            // MKT uses the same sentinel check as the temperature average.
            if (LanroVelar.MKTValue == Public.UnsedUpperSensor1(LanroVelar) ||
                LanroVelar.MKTValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                NewExcelValue(sheet, T._("平均动力学温度(MKT)"), Default.NotApplicable, Colcount, ref CurrentNumber);
            }
            else
            {
                NewExcelValue(sheet, T._("平均动力学温度(MKT)"), LanroVelar.MKTDSC, Colcount, ref CurrentNumber);
            }
            NewExcelValue(sheet, T._("震动次数"), LanroVelar.ShockCount.ToString(), Colcount, ref CurrentNumber);
            NewExcelValue(sheet, T._("光照次数"), LanroVelar.IlluminationCount.ToString(), Colcount, ref CurrentNumber);

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            NewExcelInfo(sheet, "Device Operation History", Colcount, CenterCellStyle, ref CurrentNumber);
            HSSFRow rowTitt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
            rowTitt.HeightInPoints = 25;
            rowTitt.CreateCell(0).SetCellValue("User name");
            rowTitt.CreateCell(1).SetCellValue("Operation");
            rowTitt.CreateCell(2).SetCellValue("Operation time");
            rowTitt.CreateCell(3).SetCellValue("Location");
            if (Colcount > 3) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 3, Colcount - 1)); }
            // Each entry is one operation-history record. User name, operation, time and location
            // are each parsed from the same string.
            foreach (string geo_info in LanroVelar.GeographicInfos)
            {
                HSSFRow rowIt = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
                rowIt.HeightInPoints = 25;
                rowIt.CreateCell(0).SetCellValue(Public.ParseGeoParameter(geo_info, EGeoParameters.UserName));
                rowIt.CreateCell(1).SetCellValue(Public.ParseGeoParameter(geo_info, EGeoParameters.Operation));
                rowIt.CreateCell(2).SetCellValue(Public.ParseGeoParameter(geo_info, EGeoParameters.Time));
                rowIt.CreateCell(3).SetCellValue(Public.ParseGeoParameter(geo_info, EGeoParameters.Location));
                // The location is merged across the remaining columns so long addresses stay
                // readable.
                if (Colcount > 3) { sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(CurrentNumber, CurrentNumber, 3, Colcount - 1)); }
            }

            //空行
            NewExcelInfo(sheet, string.Empty, Colcount, CenterCellStyle, ref CurrentNumber);

            HSSFRow rowh = (HSSFRow)sheet.CreateRow(CurrentNumber += 1);
            //设置列表头单元格文字大小
            HSSFCellStyle colHeadStyle = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont colHeadfont = (HSSFFont)wk.CreateFont();
            colHeadfont.FontHeightInPoints = 10;
            colHeadStyle.SetFont(colHeadfont);
            colHeadStyle.Alignment = HorizontalAlignment.Center;

            // The header texts come from the same list that the reading helper uses, so the
            // columns line up with the cell order of each reading.
            for (int i = 0; i < ArrayTemp.Count; i++)
            {
                string s = ArrayTemp[i];
                rowh.CreateCell(i).SetCellValue(s);
                rowh.GetCell(i).CellStyle = colHeadStyle;
            }


            // The column header row sits at CurrentNumber. The increment moves it to the first
            // reading row, and from here on each reading is written first and the counter is
            // increased after.
            CurrentNumber += 1;
            foreach (DataRow dr in LanroVelar.RecordDT.Rows) //遍历所有数据
            {
                HSSFRow row = null;
                // The first sheet is full once its last used row index reaches 65535. From then
                // on, every remaining reading is written to sheet1.
                if (sheet.LastRowNum >= 65535)//大于 2003最大行数 换下一个sheet继续
                {
                    // This is true only on the first overflowing reading, because CurrentNumber
                    // has just passed 65535. The counter restarts at 0 so the second sheet gets
                    // its own header row before the readings continue.
                    if (CurrentNumber == 65536)//2003EXcel行数达到最大值
                    {
                        if (sheet1 == null)
                        {
                            sheet1 = (HSSFSheet)wk.CreateSheet(T._("数据表") + "_2");
                            for (int i = 0; i < Colcount; i++)
                            {
                                sheet1.SetColumnWidth(i, 6400);
                            }
                        }
                        CurrentNumber = 0;
                        HSSFRow rowh1 = (HSSFRow)sheet1.CreateRow(CurrentNumber);

                        // This style and its font are created only once, because this branch runs
                        // a single time. The header uses a bold font, unlike the header row on the
                        // first sheet.
                        HSSFCellStyle RowStyle = (HSSFCellStyle)wk.CreateCellStyle();
                        HSSFFont RowStylefont = (HSSFFont)wk.CreateFont();
                        RowStylefont.FontHeightInPoints = 10;
                        RowStylefont.IsBold = true;
                        RowStyle.SetFont(RowStylefont);
                        RowStyle.Alignment = HorizontalAlignment.Center;

                        rowh1.CreateCell(0).SetCellValue(T._("序号"));
                        rowh1.GetCell(0).CellStyle = RowStyle;
                        rowh1.CreateCell(1).SetCellValue(T._("时间"));
                        rowh1.GetCell(1).CellStyle = RowStyle;
                        rowh1.CreateCell(2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
                        rowh1.GetCell(2).CellStyle = RowStyle;
                        if (LanroVelar.Sensor2AlarmAviable)
                        {
                            // Model 53256 with a built-in sensor gets no second-sensor column
                            // header on the overflow sheet, even when the second sensor's alarm is
                            // available.
                            if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                            {
                                rowh1.CreateCell(3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);
                                rowh1.GetCell(3).CellStyle = RowStyle;
                            }
                        }


                        CurrentNumber += 1;
                    }
                    // After the header is written, the counter runs 1, 2, 3… on sheet1. Rows on
                    // the first sheet are never revisited.
                    row = (HSSFRow)sheet1.CreateRow(CurrentNumber);
                    // Each reading row is styled red or black by the helper, using centred "0.0"
                    // cells.
                    DataTableExcel4CSafe(LanroVelar, dr, RedCellStyle1, BlackCellStyle1, ArrayTemp, ref row);
                }
                else
                {
                    row = (HSSFRow)sheet.CreateRow(CurrentNumber);
                    DataTableExcel4CSafe(LanroVelar, dr, RedCellStyle1, BlackCellStyle1, ArrayTemp, ref row);
                }
                CurrentNumber += 1;
            }


            // The signature and audit sheets are added after all readings and only when they have
            // entries. This puts them after the one or two data sheets in tab order.
            List<SignInfo> signInfos = getSignInfos(LanroVelar);
            if (signInfos.Count > 0)
            {
                HSSFSheet signSheet = (HSSFSheet)wk.CreateSheet(T._("签名信息"));
                signTableExcel(signSheet, BlackCellStyle1, signInfos);
            }

            List<UserLog> userLogInfos = getLogInfos(LanroVelar);
            if (userLogInfos.Count > 0)
            {
                HSSFSheet logSheet = (HSSFSheet)wk.CreateSheet(T._("审计信息"));
                recentLogsTableEXCEL(logSheet, BlackCellStyle1, userLogInfos);
            }


            MemoryStream ms = new MemoryStream();
            {
                wk.Write(ms);
                ms.Flush();
                // The position is reset to 0 so the caller reads the workbook from its first byte.
                ms.Position = 0;
                return ms;
            }
        }
    }
}
