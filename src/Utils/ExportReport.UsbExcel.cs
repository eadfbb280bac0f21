using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using LanroVel.Consts;
using LanroVel.Models;
using Newtonsoft.Json;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace LanroVel.Utils
{
	internal partial class ExportReport
	{
		/// <summary>
		/// Builds the single-device report workbook and returns it as a stream. The sheet order is:
		/// the records sheet (or two records sheets), the chart sheet, then the optional signature
		/// and audit sheets. picPath must point to a readable JPEG image; time is written verbatim
		/// after the "file created" label.
		/// </summary>
		private MemoryStream ExportExcelSingleUsb(USBParameters LanroVelar, string time, string picPath)
		{
            // Working text for one statistics cell at a time. It is rebuilt from empty for the
            // maximum, minimum and average rows.
            string tempLimit = string.Empty;
            // HSSFWorkbook writes the binary .xls format. That format is the source of the
            // 65536-row limit that the split logic below works around.
            HSSFWorkbook workbook = new HSSFWorkbook();
			// Every report row on sheet1 is created with ++rowCursorPos, so the cursor always
			// holds the index of the last row written. Adding or removing a row above the table
			// moves the table down or up, and changes how many readings fit before the 65535 limit
			// sends the rest to sheet2.
			int rowCursorPos = 0;
			HSSFSheet sheet1 = null; HSSFSheet sheet2 = null;
			// An .xls sheet holds at most 65536 rows, with indexes 0 to 65535. Reaching that count
			// in the readings alone is what triggers the second records sheet.
			string RecordsSheet = T._("数据表");
			//如果数据量大于65535，分成2个表保存
            if (LanroVelar.RecordDT.Rows.Count >= 65535)
            {
                // In split mode the first sheet gets a "_1" suffix so it pairs with the "_2"
                // sheet. Both sheets are created here, before the chart sheet, so the records
                // sheets come first in the tab order.
                RecordsSheet = T._("数据表") + "_1";
                // Created before any other sheet, so it is sheet index 0. The rename in the
                // readings loop relies on that index.
                sheet1 = (HSSFSheet)workbook.CreateSheet(RecordsSheet);
                // Created right after sheet1, so in split mode the two records sheets sit at
                // indexes 0 and 1 and the chart sheet comes third.
                sheet2 = (HSSFSheet)workbook.CreateSheet(T._("数据表") + "_2");
                // Column width is in 1/256ths of a character: 20 * 320 = 6400, which is 25
                // characters. It matches the width set on sheet1 so both records sheets look
                // alike.
                sheet2.SetColumnWidth(0, 20 * 320);
                sheet2.SetColumnWidth(1, 20 * 320);
                sheet2.SetColumnWidth(2, 20 * 320);
                sheet2.SetColumnWidth(3, 20 * 320);
                sheet2.SetColumnWidth(4, 20 * 320);
                sheet2.SetColumnWidth(5, 20 * 320);
            
            }
            // This runs when there was no split. Sheet1 then uses the plain name, and sheet2 stays
            // null for the rest of the method.
            if (sheet1 == null)
            {
                sheet1 = (HSSFSheet)workbook.CreateSheet(RecordsSheet);
            }
            // The chart sheet is created after the records sheet or sheets, which keeps it as the
            // next tab.
            HSSFSheet sheetPic = (HSSFSheet)workbook.CreateSheet(T._("曲线图"));
            // Columns 0 to 5 cover every cell written on sheet1: five report columns plus the
            // sixth cell used by some rows in single-threshold mode.
            sheet1.SetColumnWidth(0, 20 * 320);
            sheet1.SetColumnWidth(1, 20 * 320);
            sheet1.SetColumnWidth(2, 20 * 320);
            sheet1.SetColumnWidth(3, 20 * 320);
            sheet1.SetColumnWidth(4, 20 * 320);
            sheet1.SetColumnWidth(5, 20 * 320);

            #region 不同字体颜色的标签
            // EXCLE 导出不同标签使用不同字体颜色
            // 绿色
            HSSFFont fontGreen = (HSSFFont)workbook.CreateFont();
            // Each colored font is shared by several styles below. The style names do not always
            // match the font they carry, so pick a style by its SetFont call, not by its name.
            fontGreen.Color = HSSFColor.BrightGreen.Index;

            // 黑色
            HSSFFont fontBlack = (HSSFFont)workbook.CreateFont();
            fontBlack.Color = HSSFColor.Black.Index;
            // 红色
            HSSFFont fontRed = (HSSFFont)workbook.CreateFont();
            fontRed.Color = HSSFColor.Red.Index;
            // 蓝色
            HSSFFont fontBlue = (HSSFFont)workbook.CreateFont();
            fontBlue.Color = HSSFColor.Blue.Index;

            // 棕色
            HSSFFont fontBrown = (HSSFFont)workbook.CreateFont();
            // The "brown" font is actually 50% grey. infoStyle and infoBrownStyle take it, and so
            // do infoBlueRightStyle and infoBrownRightStyle through fontBrown.
            fontBrown.Color = HSSFColor.Grey50Percent.Index;

            #endregion


            #region 定义样式

            // 数据报告样式
            HSSFCellStyle titleStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont titleFont = (HSSFFont)workbook.CreateFont();
            titleFont.FontHeightInPoints = 20;
            // Boldweight is on the .xls scale, where 400 is normal and 700 is bold. So 400 here
            // renders as regular weight, while the 700 used for the record headers renders as
            // bold.
            titleFont.Boldweight = 400;
            titleFont.Color = HSSFColor.Blue.Index;
            titleStyle.SetFont(titleFont);
            titleStyle.Alignment = HorizontalAlignment.Center;

            //设备信息、行程描述、配置信息
            HSSFCellStyle ectypeStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont ectypeGreenFont = (HSSFFont)workbook.CreateFont();
            ectypeGreenFont.FontHeightInPoints = 15;
            // A weight of 300 is lighter than the normal 400. Section headings rely on size, not
            // weight, to stand out.
            ectypeGreenFont.Boldweight = 300;

            ectypeStyle.SetFont(ectypeGreenFont);
            ectypeStyle.Alignment = HorizontalAlignment.Left;

            //文件创建于以下空行样式
            HSSFCellStyle timeStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont timeGreenFont = (HSSFFont)workbook.CreateFont();
            // Despite the variable name, this font is red. It is used only on the empty spacer
            // row.
            timeGreenFont.Color = HSSFColor.Red.Index;
            timeGreenFont.FontHeightInPoints = 14;
            // A weight of 100 is the lightest value on the .xls scale.
            timeGreenFont.Boldweight = 100;
            timeStyle.SetFont(timeGreenFont);
            timeStyle.Alignment = HorizontalAlignment.Right;

            //文件创建于样式
            HSSFCellStyle ContainerStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont ContainerFont = (HSSFFont)workbook.CreateFont();
            ContainerFont.FontHeightInPoints = 14;
            ContainerFont.Boldweight = 100;
            ContainerStyle.SetFont(ContainerFont);
            ContainerStyle.Alignment = HorizontalAlignment.Right;
            //第二个字体设置
            // 二/三级标题样式
            // 白色填充前标题样式
            HSSFCellStyle thirdStyle31 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont thirdFont31 = (HSSFFont)workbook.CreateFont();
            thirdFont31.FontHeightInPoints = 10;
            thirdFont31.Boldweight = 200;
            thirdStyle31.SetFont(thirdFont31);
            // The "0.0" format only affects numeric cells. Every value written with this style is
            // a string, so it shows as given.
            thirdStyle31.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            thirdStyle31.Alignment = HorizontalAlignment.Left;

            //报警样式
            HSSFDataFormat format1 = (HSSFDataFormat)workbook.CreateDataFormat();
            HSSFCellStyle dataStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            // dataStyle, infoStyle, maxStyle, minStyle and totalStyle differ only in font color.
            // DataTableExcel receives them to color record cells, presumably by row state.
            dataStyle.DataFormat = format1.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
            dataStyle.Alignment = HorizontalAlignment.Center;
            dataStyle.SetFont(fontGreen);

            HSSFCellStyle infoStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoStyle.DataFormat = format1.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
            infoStyle.Alignment = HorizontalAlignment.Center;
            infoStyle.SetFont(fontBrown);

            HSSFCellStyle maxStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            maxStyle.DataFormat = format1.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
            maxStyle.Alignment = HorizontalAlignment.Center;
            maxStyle.SetFont(fontRed);

            HSSFCellStyle minStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            minStyle.DataFormat = format1.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
            minStyle.Alignment = HorizontalAlignment.Center;
            minStyle.SetFont(fontBlue);

            HSSFCellStyle totalStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            totalStyle.DataFormat = format1.GetFormat(LanroVel.Consts.Default.DateTimeFormat);
            totalStyle.Alignment = HorizontalAlignment.Center;
            totalStyle.SetFont(fontBlack);

            // 统计信息
            HSSFCellStyle infoRedStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoRedStyle.Alignment = HorizontalAlignment.Center;
            infoRedStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoRedStyle.SetFont(fontGreen);

            HSSFCellStyle infoBrownStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBrownStyle.Alignment = HorizontalAlignment.Center;
            infoBrownStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoBrownStyle.SetFont(fontBrown);

            HSSFCellStyle infoRedTStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoRedTStyle.Alignment = HorizontalAlignment.Center;
            infoRedTStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoRedTStyle.SetFont(fontRed);

            HSSFCellStyle infoBlueStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlueStyle.Alignment = HorizontalAlignment.Center;
            infoBlueStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoBlueStyle.SetFont(fontBlue);

            HSSFCellStyle infoBlackStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlackStyle.Alignment = HorizontalAlignment.Center;
            infoBlackStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoBlackStyle.SetFont(fontBlack);

            // The right-aligned styles below are what the alarm and configuration rows use.
            // infoRedRightStyle has a black font and marks a "normal" or inactive threshold.
            // infoBrownRightStyle has a red font and marks a threshold that is not normal.
            // infoBlueRightStyle has a grey font and marks disabled options.
            HSSFCellStyle infoRedRightStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            // Despite the "Right" in their names, these styles and the three after them align
            // left. Choose by the Alignment and SetFont lines, not by the name.
            infoRedRightStyle.Alignment = HorizontalAlignment.Left;
            infoRedRightStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoRedRightStyle.SetFont(fontBlack);

            HSSFCellStyle infoBrownRightStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBrownRightStyle.Alignment = HorizontalAlignment.Left;
            infoBrownRightStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoBrownRightStyle.SetFont(fontRed);

            HSSFCellStyle infoBlueRightStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlueRightStyle.Alignment = HorizontalAlignment.Left;
            infoBlueRightStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            infoBlueRightStyle.SetFont(fontBrown);

            HSSFCellStyle infoBlackRightStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlackRightStyle.Alignment = HorizontalAlignment.Left;
            // Format "0" renders numbers with no decimals. Like the "0.0" styles, it has no effect
            // on text cells.
            infoBlackRightStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            // This style has a red font, the next has blue and the one after has black, whatever
            // their names say.
            infoBlackRightStyle.SetFont(fontRed);

            HSSFCellStyle infoBlackSigleRightStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlackSigleRightStyle.Alignment = HorizontalAlignment.Left;
            infoBlackSigleRightStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            infoBlackSigleRightStyle.SetFont(fontBlue);

            HSSFCellStyle infoBlackSigleRightRedStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            infoBlackSigleRightRedStyle.Alignment = HorizontalAlignment.Left;
            infoBlackSigleRightRedStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            infoBlackSigleRightRedStyle.SetFont(fontBlack);
            #endregion

            //插入图片
            byte[] bytes = File.ReadAllBytes(picPath);
            // File.ReadAllBytes throws if picPath cannot be read, so a bad path stops the export
            // before any stream is returned. The picture type is fixed to JPEG, and the bytes are
            // not checked against that type here.
            int pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
            // The drawing patriarch is created only on the chart sheet, so it is the only sheet
            // that holds a picture.
            HSSFPatriarch patriarch = (HSSFPatriarch)sheetPic.CreateDrawingPatriarch();
            // The anchor starts at column 0, row 0 of the chart sheet. Resize() then recalculates
            // the bottom-right corner from the image's own pixel size, so the anchor's end
            // coordinates only matter until that call.
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 0, 0, 1, 3);
            // pictureIdx is the index AddPicture returned, and it ties this shape to the stored
            // image bytes.
            HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
            pict.Resize();

            //增加公司信息
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            // The document summary and summary properties are written with empty strings so the
            // file carries no author or company text. Only the creation time is filled in.
            dsi.Company = "";
            workbook.DocumentSummaryInformation = dsi;

            //增加作者信息
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = "";                     //填加xls文件作者信息
            si.ApplicationName = "";            //填加xls文件创建程序信息
            si.LastAuthor = "";                 //填加xls文件最后保存者信息
            si.Comments = "";                   //填加xls文件作者信息
            si.Title = "";                     //填加xls文件标题信息
            si.Subject = "";                    //填加文件主题信息
            // DateTime.Now is the local clock of the machine running the export. It can differ
            // from the "file created" text, which comes from the caller.
            si.CreateDateTime = DateTime.Now;
            workbook.SummaryInformation = si;

            #region 设备信息
            //绘制基本信息表格
            HSSFRow row = (HSSFRow)sheet1.CreateRow(rowCursorPos);

            //基本信息-标题
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("数据报告"));
            row.GetCell(0).CellStyle = titleStyle;
            // CellRangeAddress takes (firstRow, lastRow, firstCol, lastCol). Here it merges row 0 across
            // columns 0 to 4, so the title centers over the five report columns.
            sheet1.AddMergedRegion(new CellRangeAddress(0, rowCursorPos, 0, 4));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-文件创建于
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("文件创建于:") + time);
            row.GetCell(0).CellStyle = ContainerStyle;
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 4));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-文件创建于后的空行
            row.HeightInPoints = 25;
            // The cell is empty, so the red right-aligned timeStyle only shows as a spacer row of
            // 25 points.
            row.CreateCell(0).SetCellValue(String.Empty);
            row.GetCell(0).CellStyle = timeStyle;
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 4));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-设备信息
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("设备信息"));
            row.GetCell(0).CellStyle = ectypeStyle;
            // Section headings that merge to column 5 (or 6 for the marks heading) span wider than
            // those merged to 4. Keep the widths as they are if the layout must stay unchanged.
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 5));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("设备型号"));
            row.CreateCell(1).SetCellValue(LanroVelar.ModelDesc);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("传感器类型"));
            // Only the first sensor is named when the second channel has no alarm support. Model
            // 53256 with the built-in sensor is also treated as single-channel. The same two-part
            // test is repeated in the alarm, statistics and record-header sections, and all copies
            // must change together.
            if (!LanroVelar.Sensor2AlarmAviable)
            {
                // This produces text like "<sensor 1 name>(<sensor type>)".
                row.CreateCell(4).SetCellValue(Public.Sensor1Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
            }
            else
            {
                // The text compared against is the translated "built-in" label, so this test
                // depends on SensorTypeTempDesc being produced through the same translation.
                if (LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置"))
                {
                    row.CreateCell(4).SetCellValue(Public.Sensor1Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
                }
                else
                {
                    // This produces text like "<sensor 1 name> & <sensor 2 name>(<sensor type>)".
                    row.CreateCell(4).SetCellValue(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
                }
            }
            // Styles are assigned after the cells exist. GetCell returns null for a cell that was
            // never created, so every column styled here needs a CreateCell above it.
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("序列号"));
            row.CreateCell(1).SetCellValue(LanroVelar.SerialNum);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("固件版本号"));
            row.CreateCell(4).SetCellValue(LanroVelar.FirmwareVersionDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            #endregion

            #region 行程信息

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-行程信息
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("行程描述"));
            row.GetCell(0).CellStyle = ectypeStyle;
            // The travel heading merges columns 0 to 4, while the device and configuration
            // headings merge 0 to 5.
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 4));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-行程编码
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("行程编码"));
            row.CreateCell(1).SetCellValue(LanroVelar.TravelNum);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-行程描述
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("行程描述"));
            row.CreateCell(1).SetCellValue(LanroVelar.TravelDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            #endregion
            #region 配置信息

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-配置信息
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("配置信息"));
            row.GetCell(0).CellStyle = ectypeStyle;
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 5));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("启动模式"));
            row.CreateCell(1).SetCellValue(LanroVelar.StartModelDesc);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("记录间隔"));
            row.CreateCell(4).SetCellValue(LanroVelar.IntervalDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("启动延时"));
            row.CreateCell(1).SetCellValue(LanroVelar.DelayTimeDSC);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("多重启动"));
            row.CreateCell(4).SetCellValue(LanroVelar.RepeatedlyStartDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("时区"));
            row.CreateCell(1).SetCellValue(LanroVelar.TimeZoneDesc);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("停止模式"));
            row.CreateCell(4).SetCellValue(LanroVelar.StopModeSetDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("光照"));
            row.CreateCell(1).SetCellValue(LanroVelar.IlluminationDesc);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(T._("超限后间隔缩短"));
            row.CreateCell(4).SetCellValue(LanroVelar.IntervalShortenedDesc);
            // Unavailable options still show their text, but in the grey style so they read as
            // inactive. Columns 0 to 2 follow illumination, and columns 3 to 4 follow interval
            // shortening.
            if (LanroVelar.IlluminationAviable)
            {
                // Illumination controls the style of columns 0 to 2, including the empty separator
                // cell in column 2.
                row.GetCell(0).CellStyle = thirdStyle31;
                row.GetCell(1).CellStyle = thirdStyle31;
                row.GetCell(2).CellStyle = thirdStyle31;
            }
            else
            {
                row.GetCell(0).CellStyle = infoBlueRightStyle;
                row.GetCell(1).CellStyle = infoBlueRightStyle;
                row.GetCell(2).CellStyle = infoBlueRightStyle;
            }
            if (LanroVelar.IntervalShortenedAvailable)
            {
                row.GetCell(3).CellStyle = thirdStyle31;
                row.GetCell(4).CellStyle = thirdStyle31;
            }
            else
            {
                row.GetCell(3).CellStyle = infoBlueRightStyle;
                row.GetCell(4).CellStyle = infoBlueRightStyle;
            }

            #endregion
            #region Mark
            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            //基本信息-标记
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("标记时间"));
            row.GetCell(0).CellStyle = ectypeStyle;
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 6));

            HSSFCellStyle strColumn;
            // Two rows are always reserved for marks, even when there are none, so everything
            // below keeps the same offset.
            HSSFRow row1 = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row1.HeightInPoints = 25f;
            HSSFRow row2 = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row2.HeightInPoints = 25f;
            // MarkRecord must not be null here, because its Count is read before anything else.
            if (LanroVelar.MarkRecord.Count > 0)
            {
                // Marks fill row1 columns 0 to 4 first, then continue in row2 from column 0. For
                // example, mark index 7 lands in row2, column 2. Marks with an index of 10 or more
                // go to column 5 and beyond on row2.
                for (int i = 0; i < LanroVelar.MarkRecord.Count; i++)
                {
                    string tempMark = GetMarkRecord(LanroVelar,LanroVelar.MarkRecord[i]);
                    // Every mark uses infoRedStyle, which is centered with the green font,
                    // whatever its name.
                    strColumn = infoRedStyle;

                    if (i < 5)
                    {
                        row1.CreateCell(i).SetCellValue(tempMark);
                        row1.GetCell(i).CellStyle = strColumn;
                    }
                    else
                    {
                        row2.CreateCell(i - 5).SetCellValue(tempMark);
                        row2.GetCell(i - 5).CellStyle = strColumn;
                    }
                }

            }
            else
            {
                // When there are no marks, row1 shows N/A and row2 stays empty.
                row1.CreateCell(0).SetCellValue(T._("N/A"));
                // The N/A placeholder uses the plain info style rather than the mark style, so it
                // reads as a label and not as a mark.
                row1.GetCell(0).CellStyle = thirdStyle31;
            }
            #endregion
            #region 报警信息
            //报警信息的记录
            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            // The column headings of the alarm table use the same 15-point style as the section
            // headings.
            row.CreateCell(0).SetCellValue(T._("报警阈值"));
            row.CreateCell(1).SetCellValue(T._("报警延迟"));
            row.CreateCell(2).SetCellValue(T._("超限时长"));
            row.CreateCell(3).SetCellValue(T._("超限次数"));
            row.CreateCell(4).SetCellValue(T._("报警状态"));
            row.GetCell(0).CellStyle = ectypeStyle;
            row.GetCell(1).CellStyle = ectypeStyle;
            row.GetCell(2).CellStyle = ectypeStyle;
            row.GetCell(3).CellStyle = ectypeStyle;
            row.GetCell(4).CellStyle = ectypeStyle;

            // Mode 2 is the multi-threshold mode. Rows are ordered from the highest limit down:
            // upper 3, upper 2, upper 1, the ideal zone, lower 1, lower 2, and then the
            // second-channel rows when present.
            if (LanroVelar.AlarmModeTempValue == 2)
            {

                //判断温度3是否有效，如果不生效则写NA
                if (LanroVelar.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(LanroVelar)
                    || LanroVelar.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    // A level whose limit equals either sensor-1 sentinel shows only its label,
                    // with empty detail cells, in the black style that normal levels also use. The
                    // row is still written, so mode 2 always produces the same number of channel-1
                    // rows.
                    strColumn = infoRedRightStyle;

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("高于3:"));
                    row.CreateCell(1).SetCellValue(String.Empty);
                    row.CreateCell(2).SetCellValue(String.Empty);
                    row.CreateCell(3).SetCellValue(String.Empty);
                    row.CreateCell(4).SetCellValue(String.Empty);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }
                else
                {

                    // The style depends on the status text. The translated "normal" label gets the
                    // black style, and anything else gets the red style.
                    if (LanroVelar.AlarmStatusUpTempDesc[2] == T._("正常"))
                    {
                        strColumn = infoRedRightStyle;
                    }
                    else
                    {
                        strColumn = infoBrownRightStyle;
                    }

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    // The label, the limit formatted with OneDecimalPoint, and the sensor-1 unit
                    // are joined into one string. The cell is text, so the "0.0" format on the
                    // style does not apply.
                    row.CreateCell(0).SetCellValue(T._("高于3:") + LanroVelar.UpperLimitTempValue[2].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                    row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperTempDesc[2]);
                    row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeUpTempDesc[2]);
                    // The event count is written as text through ToString, like every other value
                    // in this table.
                    row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventUpTemp[2].ToString());
                    row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[2]);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }

                //判断温度2是否有效，如果不生效则写NA
                if (LanroVelar.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(LanroVelar) ||
                    LanroVelar.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    strColumn = infoRedRightStyle;

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("高于2:"));
                    row.CreateCell(1).SetCellValue(String.Empty);
                    row.CreateCell(2).SetCellValue(String.Empty);
                    row.CreateCell(3).SetCellValue(String.Empty);
                    row.CreateCell(4).SetCellValue(String.Empty);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }
                else
                {
                    if (LanroVelar.AlarmStatusUpTempDesc[1] == T._("正常"))
                    {
                        strColumn = infoRedRightStyle;
                    }
                    else
                    {
                        strColumn = infoBrownRightStyle;
                    }


                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("高于2:") + LanroVelar.UpperLimitTempValue[1].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                    row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperTempDesc[1]);
                    row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeUpTempDesc[1]);
                    row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventUpTemp[1].ToString());
                    row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[1]);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }

                // Level 1 has no unused-sentinel check in mode 2, so its value and details are
                // always printed.
                if (LanroVelar.AlarmStatusUpTempDesc[0] == T._("正常"))
                {
                    strColumn = infoRedRightStyle;
                }
                else
                {
                    strColumn = infoBrownRightStyle;
                }

                row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                row.HeightInPoints = 25f;
                row.CreateCell(0).SetCellValue(T._("高于1:") + LanroVelar.UpperLimitTempValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperTempDesc[0]);
                row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeUpTempDesc[0]);
                row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventUpTemp[0].ToString());
                row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[0]);
                row.GetCell(0).CellStyle = strColumn;
                row.GetCell(1).CellStyle = strColumn;
                row.GetCell(2).CellStyle = strColumn;
                row.GetCell(3).CellStyle = strColumn;
                row.GetCell(4).CellStyle = strColumn;

                row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                row.HeightInPoints = 25f;
                // The ideal-zone row always says "unlimited" for delay and shows the time spent
                // inside the limits. It uses the grey style whatever the status.
                row.CreateCell(0).SetCellValue(T._("理想区域"));
                // "Unlimited" is fixed text here, not read from the device parameters.
                row.CreateCell(1).SetCellValue(T._("不限"));
                row.CreateCell(2).SetCellValue(LanroVelar.ReasonableTimeTempDSC);
                row.CreateCell(3).SetCellValue(string.Empty);
                row.CreateCell(4).SetCellValue(string.Empty);
                row.GetCell(0).CellStyle = infoBlueRightStyle;
                row.GetCell(1).CellStyle = infoBlueRightStyle;
                row.GetCell(2).CellStyle = infoBlueRightStyle;
                row.GetCell(3).CellStyle = infoBlueRightStyle;
                row.GetCell(4).CellStyle = infoBlueRightStyle;

                if (LanroVelar.AlarmStatusDownTempDesc[0] == T._("正常"))
                {
                    strColumn = infoRedRightStyle;
                }
                else
                {
                    // Lower-limit alarms switch to infoBlueStyle, which is centered with a blue
                    // font, instead of the left-aligned styles used for upper limits.
                    strColumn = infoBlueStyle;
                }

                row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                row.HeightInPoints = 25f;
                //低于
                row.CreateCell(0).SetCellValue(T._("低于1:") + LanroVelar.LowerLimitTempValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerTempDesc[0]);
                row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeDownTempDesc[0]);
                row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventDownTemp[0].ToString());
                row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[0]);
                row.GetCell(0).CellStyle = strColumn;
                row.GetCell(1).CellStyle = strColumn;
                row.GetCell(2).CellStyle = strColumn;
                row.GetCell(3).CellStyle = strColumn;
                row.GetCell(4).CellStyle = strColumn;
                //判断温度2是否有效，如果不生效则写NA
                if (LanroVelar.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(LanroVelar) ||
                    LanroVelar.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    strColumn = infoRedRightStyle;

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("低于2:"));
                    row.CreateCell(1).SetCellValue(String.Empty);
                    row.CreateCell(2).SetCellValue(String.Empty);
                    row.CreateCell(3).SetCellValue(String.Empty);
                    row.CreateCell(4).SetCellValue(String.Empty);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }
                else
                {

                    if (LanroVelar.AlarmStatusDownTempDesc[1] == T._("正常"))
                    {
                        strColumn = infoRedRightStyle;
                    }
                    else
                    {
                        strColumn = infoBlueStyle;
                    }


                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("低于2:") + LanroVelar.LowerLimitTempValue[1].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                    row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerTempDesc[1]);
                    row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeDownTempDesc[1]);
                    row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventDownTemp[1].ToString());
                    row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[1]);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }

                // 当通道2为温度且可用时，输出关于通道2的报警信息
                if (!(!LanroVelar.Sensor2AlarmAviable || (LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置"))))
                {
                    // 温度2：高于x
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        // This block runs only in the two-channel case: Sensor2AlarmAviable is
                        // true, and the device is not EU4C_LARGE_1P with the built-in sensor.
                        // Channel 2 keeps its limits in the Humi fields, shows them with
                        // Sensor2Unit, and has a single upper and lower level at index 0.
                        strColumn = infoRedRightStyle;

                        row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                        row.HeightInPoints = 25f;
                        row.CreateCell(0).SetCellValue(T._("高于:"));
                        row.CreateCell(1).SetCellValue(String.Empty);
                        row.CreateCell(2).SetCellValue(String.Empty);
                        row.CreateCell(3).SetCellValue(String.Empty);
                        row.CreateCell(4).SetCellValue(String.Empty);
                        row.GetCell(0).CellStyle = strColumn;
                        row.GetCell(1).CellStyle = strColumn;
                        row.GetCell(2).CellStyle = strColumn;
                        row.GetCell(3).CellStyle = strColumn;
                        row.GetCell(4).CellStyle = strColumn;
                    }
                    else
                    {

                        if (LanroVelar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                        {
                            strColumn = infoRedRightStyle;
                        }
                        else
                        {
                            strColumn = infoBrownRightStyle;
                        }

                        row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                        row.HeightInPoints = 25f;
                        // Channel-2 values are labeled with Sensor2Unit, not Sensor1Unit.
                        row.CreateCell(0).SetCellValue(T._("高于:") + LanroVelar.UpperLimitHumiValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor2Unit);
                        row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperHumiDesc[0]);
                        row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeUpHumiDesc[0]);
                        row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventUpHumi[0].ToString());
                        row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusUpHumiDesc[0]);
                        row.GetCell(0).CellStyle = strColumn;
                        row.GetCell(1).CellStyle = strColumn;
                        row.GetCell(2).CellStyle = strColumn;
                        row.GetCell(3).CellStyle = strColumn;
                        row.GetCell(4).CellStyle = strColumn;
                    }

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("理想区域"));
                    row.CreateCell(1).SetCellValue(T._("不限"));
                    // The time in the ideal zone is left empty when either channel-2 limit equals
                    // an unused sentinel value. A zone bounded by a disabled limit gets no
                    // duration.
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.UpperLimitHumiValue[0] == Public.UnsedLowerSensor1(LanroVelar) ||
                        LanroVelar.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        row.CreateCell(2).SetCellValue(String.Empty);
                    }
                    else
                    {
                        row.CreateCell(2).SetCellValue(LanroVelar.ReasonableTimeHumiDSC);
                    }
                    row.CreateCell(3).SetCellValue(string.Empty);
                    row.CreateCell(4).SetCellValue(string.Empty);
                    // The channel-2 ideal-zone row uses infoBrownStyle, which is centered with the
                    // grey font. The channel-1 ideal-zone row uses the left-aligned grey style
                    // instead.
                    row.GetCell(0).CellStyle = infoBrownStyle;
                    row.GetCell(1).CellStyle = infoBrownStyle;
                    row.GetCell(2).CellStyle = infoBrownStyle;
                    row.GetCell(3).CellStyle = infoBrownStyle;
                    row.GetCell(4).CellStyle = infoBrownStyle;


                    // 温度2：低于x
                    if (LanroVelar.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar) ||
                        LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        strColumn = infoRedRightStyle;

                        row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                        row.HeightInPoints = 25f;
                        row.CreateCell(0).SetCellValue(T._("低于:"));
                        row.CreateCell(1).SetCellValue(String.Empty);
                        row.CreateCell(2).SetCellValue(String.Empty);
                        row.CreateCell(3).SetCellValue(String.Empty);
                        row.CreateCell(4).SetCellValue(String.Empty);
                        row.GetCell(0).CellStyle = strColumn;
                        row.GetCell(1).CellStyle = strColumn;
                        row.GetCell(2).CellStyle = strColumn;
                        row.GetCell(3).CellStyle = strColumn;
                        row.GetCell(4).CellStyle = strColumn;
                    }
                    else
                    {

                        if (LanroVelar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                        {
                            strColumn = infoRedRightStyle;
                        }
                        else
                        {
                            strColumn = infoBlueStyle;
                        }

                        row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                        row.HeightInPoints = 25f;
                        row.CreateCell(0).SetCellValue(T._("低于:") + LanroVelar.LowerLimitHumiValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor2Unit);
                        row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerHumiDesc[0]);
                        row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeDownHumiDesc[0]);
                        row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventDwonHumi[0].ToString());
                        row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusDownHumiDesc[0]);
                        row.GetCell(0).CellStyle = strColumn;
                        row.GetCell(1).CellStyle = strColumn;
                        row.GetCell(2).CellStyle = strColumn;
                        row.GetCell(3).CellStyle = strColumn;
                        row.GetCell(4).CellStyle = strColumn;
                    }
                }
            }
            //运行至此，为单阈值报警 AlarmModeValue == 1
            else if (LanroVelar.AlarmModeTempValue == 1)
            {
                // 温度1：高于x
                if (LanroVelar.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    strColumn = infoRedRightStyle;

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("高于1:"));
                    row.CreateCell(1).SetCellValue(String.Empty);
                    row.CreateCell(2).SetCellValue(String.Empty);
                    row.CreateCell(3).SetCellValue(String.Empty);
                    row.CreateCell(4).SetCellValue(String.Empty);
                    // Disabled rows in this mode also fill column 5, one cell wider than the other
                    // alarm rows.
                    row.CreateCell(5).SetCellValue(String.Empty);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                    row.GetCell(5).CellStyle = strColumn;
                }
                else
                {

                    if (LanroVelar.AlarmStatusUpTempDesc[0] == T._("正常"))
                    {
                        strColumn = infoRedRightStyle;
                    }
                    else
                    {
                        strColumn = infoBrownRightStyle;
                    }

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("高于1:") + LanroVelar.UpperLimitTempValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                    row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayUpperTempDesc[0]);
                    row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeUpTempDesc[0]);
                    row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventUpTemp[0].ToString());
                    row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[0]);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }

                // 高于x
                row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                // This blank grey row sits where mode 2 puts the ideal-zone row, so the
                // lower-limit row follows the upper-limit row with one row between them.
                row.HeightInPoints = 25f;
                row.CreateCell(0).SetCellValue(String.Empty);
                row.CreateCell(1).SetCellValue(String.Empty);
                row.CreateCell(2).SetCellValue(String.Empty);
                row.CreateCell(3).SetCellValue(String.Empty);
                row.CreateCell(4).SetCellValue(String.Empty);
                row.GetCell(0).CellStyle = infoBlueRightStyle;
                row.GetCell(1).CellStyle = infoBlueRightStyle;
                row.GetCell(2).CellStyle = infoBlueRightStyle;
                row.GetCell(3).CellStyle = infoBlueRightStyle;
                row.GetCell(4).CellStyle = infoBlueRightStyle;

                if (LanroVelar.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar) ||
                    LanroVelar.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    strColumn = infoRedRightStyle;

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("低于1:"));
                    row.CreateCell(1).SetCellValue(String.Empty);
                    row.CreateCell(2).SetCellValue(String.Empty);
                    row.CreateCell(3).SetCellValue(String.Empty);
                    row.CreateCell(4).SetCellValue(String.Empty);
                    row.CreateCell(5).SetCellValue(String.Empty);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                    row.GetCell(5).CellStyle = strColumn;
                }
                else
                {

                    if (LanroVelar.AlarmStatusDownTempDesc[0] == T._("正常"))
                    {
                        strColumn = infoRedRightStyle;
                    }
                    else
                    {
                        strColumn = infoBlueStyle;
                    }

                    row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                    row.HeightInPoints = 25f;
                    row.CreateCell(0).SetCellValue(T._("低于1:") + LanroVelar.LowerLimitTempValue[0].ToString(LanroVel.Consts.Default.OneDecimalPoint) + Public.Sensor1Unit);
                    row.CreateCell(1).SetCellValue(LanroVelar.AlarmDelayLowerTempDesc[0]);
                    row.CreateCell(2).SetCellValue(LanroVelar.TotalTimeDownTempDesc[0]);
                    row.CreateCell(3).SetCellValue(LanroVelar.AlarmEventDownTemp[0].ToString());
                    row.CreateCell(4).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[0]);
                    row.GetCell(0).CellStyle = strColumn;
                    row.GetCell(1).CellStyle = strColumn;
                    row.GetCell(2).CellStyle = strColumn;
                    row.GetCell(3).CellStyle = strColumn;
                    row.GetCell(4).CellStyle = strColumn;
                }
            }
            else
            {
                //绘制空
                row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
                // Any alarm mode other than 1 or 2 gets this one empty headline-style row, so the
                // statistics section still starts one row below the alarm header.
                row.HeightInPoints = 25f;
                row.CreateCell(0).SetCellValue(String.Empty);
                row.CreateCell(1).SetCellValue(String.Empty);
                row.CreateCell(2).SetCellValue(String.Empty);
                row.CreateCell(3).SetCellValue(String.Empty);
                row.CreateCell(4).SetCellValue(String.Empty);
                row.GetCell(0).CellStyle = ectypeStyle;
                row.GetCell(1).CellStyle = ectypeStyle;
                row.GetCell(2).CellStyle = ectypeStyle;
                row.GetCell(3).CellStyle = ectypeStyle;
                row.GetCell(4).CellStyle = ectypeStyle;
            }

            #endregion

            #region 统计信息
            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25;
            row.CreateCell(0).SetCellValue(T._("统计信息"));
            row.GetCell(0).CellStyle = ectypeStyle;
            sheet1.AddMergedRegion(new CellRangeAddress(rowCursorPos, rowCursorPos, 0, 4));

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("最大值"));
            // Reset before each statistic row, because the N/A branch appends with +=. Without the
            // reset, the previous row's text would come first.
            tempLimit = string.Empty;
            // Each statistic cell combines the channels as "sensor1 / sensor2". For example, it
            // might read "25.3°C / 60.1%RH", or "N/A / 60.1%RH" when the sensor-1 value equals a
            // sentinel.
            if (LanroVelar.MaxTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MaxTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                tempLimit += LanroVel.Consts.Default.NotApplicable;
            }
            else
            {
                tempLimit = tempLimit + LanroVelar.MaxTemDSC + Public.Sensor1Unit;
            }
            // Nothing is appended outside the two-channel case, so the cell then shows only the
            // sensor-1 part, such as "25.3°C".
            if (LanroVelar.Sensor2AlarmAviable)
            {
                if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                {
                    //判断Humi是否有效，如果不生效则写NA
                    if (LanroVelar.MaxHumiValue == Public.UnsedUpperSensor2(LanroVelar) || LanroVelar.MaxHumiValue == Public.UnsedLowerSensor1(LanroVelar))
                    {
                        tempLimit = tempLimit + " / " + LanroVel.Consts.Default.NotApplicable;
                    }
                    else
                    {
                        // The second unit is left off when the formatted text is already the N/A
                        // marker, so the cell never reads "N/A%RH".
                        tempLimit = tempLimit + " / " + LanroVelar.MaxHumiDSC + (LanroVelar.MaxHumiDSC == LanroVel.Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
            }
            // The combined text goes in as a string, so the "0.0" format on thirdStyle31 has no
            // effect on it.
            row.CreateCell(1).SetCellValue(tempLimit);
            row.CreateCell(2).SetCellValue(string.Empty);
            row.CreateCell(3).SetCellValue(T._("首条记录时间"));
            row.CreateCell(4).SetCellValue(LanroVelar.FirstRecordTimeDSC);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("最小值"));
            tempLimit = string.Empty;
            //判断Temp是否有效，如果不生效则写NA
            if (LanroVelar.MinTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MinTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                tempLimit += LanroVel.Consts.Default.NotApplicable;
            }
            else
            {
                tempLimit = tempLimit + LanroVelar.MinTemDSC + Public.Sensor1Unit;
            }
            if (LanroVelar.Sensor2AlarmAviable)
            {
                if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                {
                    //判断Humi是否有效，如果不生效则写NA
                    if (LanroVelar.MinHumiValue == Public.UnsedUpperSensor2(LanroVelar) || LanroVelar.MinHumiValue == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        tempLimit = tempLimit + " / " + LanroVel.Consts.Default.NotApplicable;
                    }
                    else
                    {
                        tempLimit = tempLimit + " / " + LanroVelar.MinHumiDSC + (LanroVelar.MinHumiDSC == LanroVel.Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
            }
            row.CreateCell(1).SetCellValue(tempLimit);
            row.CreateCell(2).SetCellValue(string.Empty);
            row.CreateCell(3).SetCellValue(T._("末条记录时间"));
            // The last record time is followed by the actual stop mode in parentheses.
            row.CreateCell(4).SetCellValue(LanroVelar.LastRecordTIimeDSC + "(" + LanroVelar.StopModeActualDesc + ")");
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("平均值"));
            tempLimit = string.Empty;
            //判断Temp是否有效，如果不生效则写NA
            if (LanroVelar.AverageTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.AverageTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                tempLimit += LanroVel.Consts.Default.NotApplicable;
            }
            else
            {
                tempLimit = tempLimit + LanroVelar.AverageTemDSC + Public.Sensor1Unit;
            }
            if (LanroVelar.Sensor2AlarmAviable)
            {
                if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                {
                    //判断Humi是否有效，如果不生效则写NA
                    if (LanroVelar.AverageHumiValue == Public.UnsedUpperSensor2(LanroVelar) || LanroVelar.AverageHumiValue == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        tempLimit = tempLimit + " / " + LanroVel.Consts.Default.NotApplicable;
                    }
                    else
                    {
                        tempLimit = tempLimit + " / " + LanroVelar.AverageHumiDSC + (LanroVelar.AverageHumiDSC == LanroVel.Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
            }
            row.CreateCell(1).SetCellValue(tempLimit);
            row.CreateCell(2).SetCellValue(string.Empty);
            row.CreateCell(3).SetCellValue(T._("记录时长"));
            row.CreateCell(4).SetCellValue(LanroVelar.ElapsedTimeDesc);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            //MKT
            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            // Only the sensor-1 unit is appended, because MKT is reported for sensor 1 alone.
            row.CreateCell(0).SetCellValue(T._("平均动力学温度(MKT)"));
            // For MKT, only the upper sentinel value is treated as "not available".
            if (LanroVelar.MKTValue == Public.UnsedUpperSensor1(LanroVelar))
            {
                row.CreateCell(1).SetCellValue(LanroVel.Consts.Default.NotApplicable);
            }
            else
            {
                row.CreateCell(1).SetCellValue(LanroVelar.MKTDSC + Public.Sensor1Unit);
            }
            row.CreateCell(2).SetCellValue(string.Empty);
            row.CreateCell(3).SetCellValue(T._("数据点数"));
            // The count comes from RecordsNumberActual in the device parameters, not from the
            // number of rows in RecordDT.
            row.CreateCell(4).SetCellValue(LanroVelar.RecordsNumberActual.ToString());
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;


            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            // Unlike the rows above, this row names both sensors with no two-channel test, so the
            // sensor-2 label appears even on single-channel devices.
            row.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
            row.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredTempDSC);
            row.CreateCell(2).SetCellValue(string.Empty);
            row.CreateCell(3).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
            row.CreateCell(4).SetCellValue(LanroVelar.FirstTiggeredHumiDSC);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            #endregion

            #region 签名信息
            // Two blank styled rows follow the statistics and separate them from the records
            // table.
            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            // These cells are created only so the spacer rows carry thirdStyle31 and a 25-point
            // height.
            row.CreateCell(0).SetCellValue(String.Empty);
            row.CreateCell(1).SetCellValue(String.Empty);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(String.Empty);
            row.CreateCell(4).SetCellValue(String.Empty);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;

            row = (HSSFRow)sheet1.CreateRow(++rowCursorPos);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(String.Empty);
            row.CreateCell(1).SetCellValue(String.Empty);
            row.CreateCell(2).SetCellValue(String.Empty);
            row.CreateCell(3).SetCellValue(String.Empty);
            row.CreateCell(4).SetCellValue(String.Empty);
            row.GetCell(0).CellStyle = thirdStyle31;
            row.GetCell(1).CellStyle = thirdStyle31;
            row.GetCell(2).CellStyle = thirdStyle31;
            row.GetCell(3).CellStyle = thirdStyle31;
            row.GetCell(4).CellStyle = thirdStyle31;
        
            #endregion

            #region 记录信息
            //表头[奇数第一行Sheet2开始写表头]
            HSSFRow datarow = (HSSFRow)sheet1.CreateRow(rowCursorPos);
            //单列表体各列样式

            HSSFCellStyle ContainerStyle1 = (HSSFCellStyle)workbook.CreateCellStyle();
            // Weight 700 is bold on the .xls scale, so the table header stands out from the
            // 10-point body text.
            HSSFFont ContainerFont1 = (HSSFFont)workbook.CreateFont();
            ContainerFont1.FontHeightInPoints = 10;
            ContainerFont1.Boldweight = 700;
            ContainerStyle1.SetFont(ContainerFont1);
            ContainerStyle1.Alignment = HorizontalAlignment.Center;

            datarow.CreateCell(0).SetCellValue(T._("序号"));
            datarow.GetCell(0).CellStyle = ContainerStyle1;
            datarow.CreateCell(1).SetCellValue(T._("时间"));
            datarow.GetCell(1).CellStyle = ContainerStyle1;
            datarow.CreateCell(2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
            datarow.GetCell(2).CellStyle = ContainerStyle1;
            // A second value column appears only for the same two-channel case used elsewhere. It
            // must stay in step with what DataTableExcel writes for each record.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                {
                    datarow.CreateCell(3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);

                    datarow.GetCell(3).CellStyle = ContainerStyle1;
                }
            }
            // Readings start on the row right after the header. Every row before this point also
            // reduces how many readings fit on sheet1.
            rowCursorPos++;
            //单列表体
            foreach (DataRow dr in LanroVelar.RecordDT.Rows)
            {
                HSSFRow bodyRowVal = null;

                // Once sheet1 has used its last row index (65535), every remaining record goes to
                // sheet2. sheet2 exists only when the split was chosen up front from the record
                // count.
                if (sheet1.LastRowNum >= 65535)
                { //行编码到65536时，新建Sheet，恢复行计数
                    // Reached only when there was no split up front, but the report rows above the
                    // table plus the readings still pass index 65535. For example, if the table
                    // header sits at index 40, readings take rows 41 onward, row 65535 holds
                    // reading 65494 (0-based), and reading 65495 is the first one that lands here.
                    // In that case sheet2 is created after the chart sheet, so the tabs read
                    // records_1, chart, records_2, followed by any signature or audit sheets.
                    if (sheet2 == null)
                    {
                        // Sheet index 0 is the records sheet, because sheet1 was the first sheet
                        // created. Renaming it to "_1" keeps the pair of names consistent with the
                        // split made up front.
                        workbook.SetSheetName(0, T._("数据表") + "_1");
                        sheet2 = (HSSFSheet)workbook.CreateSheet(T._("数据表") + "_2");
                        for (int c = 0; c <= 5; c++) sheet2.SetColumnWidth(c, 20 * 320);
                    }
                    // The first overflow record arrives with the cursor at 65536. The cursor is
                    // reset to 0, a header is written on row 0 of sheet2, and readings continue
                    // from row 1. Later records skip this block because the cursor is no longer
                    // 65536.
                    if (rowCursorPos == 65536)
                    {
                        // From here on, the cursor indexes sheet2 rows. Sheet1 gets no more
                        // readings because its LastRowNum stays at 65535, so the branch above
                        // keeps choosing sheet2.
                        rowCursorPos = 0;

                        HSSFRow bodyHeader2 = (HSSFRow)sheet2.CreateRow(rowCursorPos);
                        // This block runs at most once per export, so it adds a single style and
                        // font to the workbook. Its settings copy ContainerStyle1 so the sheet2
                        // header matches the sheet1 header.
                        HSSFCellStyle ContainerStyle2 = (HSSFCellStyle)workbook.CreateCellStyle();
                        HSSFFont ContainerFont2 = (HSSFFont)workbook.CreateFont();
                        ContainerFont2.FontHeightInPoints = 10;
                        ContainerFont2.Boldweight = 700;
                        ContainerStyle2.SetFont(ContainerFont2);
                        ContainerStyle2.Alignment = HorizontalAlignment.Center;
                        bodyHeader2.CreateCell(0).SetCellValue(T._("序号"));
                        bodyHeader2.GetCell(0).CellStyle = ContainerStyle2;
                        bodyHeader2.CreateCell(1).SetCellValue(T._("时间"));
                        bodyHeader2.GetCell(1).CellStyle = ContainerStyle2;
                        bodyHeader2.CreateCell(2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
                        bodyHeader2.GetCell(2).CellStyle = ContainerStyle2;
                        // The same two-channel test as the sheet1 header, so both records sheets
                        // get the same number of value columns.
                        if (LanroVelar.Sensor2AlarmAviable)
                        {
                            if (!(LanroVelar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && LanroVelar.SensorTypeTempDesc == T._("内置")))
                            {
                                bodyHeader2.CreateCell(3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);

                                bodyHeader2.GetCell(3).CellStyle = ContainerStyle2;
                            }
                        }
                        rowCursorPos++;
                    }
                    // The cursor was reset and then advanced past the sheet2 header, so the first
                    // overflow reading lands on sheet2 row 1.
                    bodyRowVal = (HSSFRow)sheet2.CreateRow(rowCursorPos);
                    // The cursor passed in is the row index on the sheet being written, not the
                    // record number.
                    DataTableExcel(LanroVelar,sheet2, rowCursorPos, dr, infoBrownStyle, infoStyle, infoRedTStyle, maxStyle, infoBlackStyle, totalStyle, infoBlueStyle, minStyle, infoRedStyle, dataStyle, ref bodyRowVal, 0);
                }
                else
                {
                    //列值
                    bodyRowVal = (HSSFRow)sheet1.CreateRow(rowCursorPos);
                    // Same call as the sheet2 branch, only with sheet1. Both calls must change
                    // together so readings look the same on either sheet.
                    DataTableExcel(LanroVelar,sheet1, rowCursorPos, dr, infoBrownStyle, infoStyle, infoRedTStyle, maxStyle, infoBlackStyle, totalStyle, infoBlueStyle, minStyle, infoRedStyle, dataStyle, ref bodyRowVal, 0);
                }
                // The cursor goes up once per reading, on whichever sheet received it, so it
                // always points at the next free row of the sheet being filled.
                rowCursorPos++;

            }
            #endregion

            #region [签名信息]
            // The signature and audit sheets are added only when they have entries, and always
            // after the chart sheet.
            List<SignInfo> signInfos = getSignInfos(LanroVelar);
            // A sheet is added only when the list has entries. The signature sheet is created
            // before the audit sheet, so it comes first in the tab order when both are present.
            if (signInfos.Count > 0)
            {
                //新建签名表Sheet
                HSSFSheet signSheet = (HSSFSheet)workbook.CreateSheet(T._("签名信息"));
                // The signature table gets infoBlackStyle, which is centered with the black font.
                signTableExcel(signSheet, infoBlackStyle, signInfos);
            }
            #endregion

            #region [审计信息]
            List<UserLog> logInfos = getLogInfos(LanroVelar);
            if (logInfos.Count > 0)
            {
                //新建日志表Sheet
                HSSFSheet auditSheet = (HSSFSheet)workbook.CreateSheet(T._("审计信息"));
                // Uses the same black centered style as the signature table.
                recentLogsTableEXCEL(auditSheet, infoBlackStyle, logInfos);
            }
            #endregion
            //Dispose sheets
            MemoryStream ms = new MemoryStream();
            {
                // The workbook is serialized completely before the stream is rewound.
                workbook.Write(ms);
                ms.Flush();
                // The position is reset to 0 so the caller reads the file from its first byte.
                ms.Position = 0;


                return ms;
            }
        }
	}
}
