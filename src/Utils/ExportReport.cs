using LanroVel.Consts;
using LanroVel.Models;
using iTextSharp.text;
using iTextSharp.text.pdf;
using RC;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LanroVel.Utils
{

    partial class ExportReport
    {

        /// <summary>
        /// 新UI风格的PDF导出
        /// </summary>
        /// <param name="ListPar"></param>
        /// <param name="pdfFile"></param>
        /// <param name="fontPath"></param>
        /// <param name="fontSize"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool ExportPdfSingleUsb4Post(List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            // Any fontPath passed in by the caller is replaced here, so the simplified Chinese
            // branch always loads simhei.ttf from the Windows fonts folder.
            fontPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simhei.ttf");// 系统字体
            string maxTemp = string.Empty;
            USBParameters usbPar = ListPar[0] as USBParameters;
            BaseFont bfChinese;
            // This flag decides whether the label and value fonts below keep the CJK base font or
            // are swapped for bold or plain Arial.
            bool isChinese = T.CurrLang == "zh" || T.CurrLang == "zh-TW";
            try
            {

                // The two zero margins let the 10-column table run the full page width. The 65pt
                // top and bottom margins leave room for what the header event draws on every page.
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 65, 65);//右，左，上，下

                string fontName = "Arial";
                try
                {
                    // 按当前语言定义字体
                    if (T.CurrLang == "zh")
                    {
                        // With IDENTITY_H the font can address any glyph in the file. Because it
                        // is NOT_EMBEDDED, the PDF only names the font, so the viewer needs it
                        // installed.
                        bfChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);//修改系统字体
                        fontName = fontPath;
                    }
                    else if (T.CurrLang == "zh-TW")
                    {
                        // Traditional Chinese takes its font path from FontUtil rather than the
                        // fonts-folder default set above.
                        fontPath = FontUtil.GetFontZhTW();
                        bfChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);//修改系统字体
                        fontName = fontPath;
                    }
                    else
                    {
                        bfChinese = BaseFont.CreateFont("Arial", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fontName = "Arial";
                    }
                }
                catch (Exception)
                {
                    // If the chosen font file is missing or unreadable, the whole report falls
                    // back to Helvetica with CP1252 encoding. Translated CJK labels then have no
                    // glyphs and print blank, but the export still goes on.
                    bfChinese = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    fontName = "Arial";
                }

                iTextSharp.text.Font tFontTitlecolor = iTextSharp.text.FontFactory.GetFont(fontName, fontSize, Font.NORMAL, new BaseColor(50, 205, 50));
                Font ft14_vfont = new Font(bfChinese, fontSize, Font.NORMAL, new BaseColor(155, 155, 155));
                Font fsmall = new Font(bfChinese, 7, Font.NORMAL, new BaseColor(155, 155, 155));
                iTextSharp.text.Font tFontredtiles = iTextSharp.text.FontFactory.GetFont(fontName, 5, Font.NORMAL, new BaseColor(255, 0, 0));
                Font ft14tred = new Font(bfChinese, fontSize, Font.NORMAL, new BaseColor(255, 0, 0));
                Font tFontbluef2 = new Font(bfChinese, fontSize, Font.NORMAL, new BaseColor(0, 0, 255));
                Font f13heavy = new Font(bfChinese, fontSize);
                Font f16heavy = new Font(bfChinese, 10);
                Font f17heavy = new Font(bfChinese, 10);
                Font f17 = new Font(bfChinese, 8);

                Font FontChineseaaa = new Font(bfChinese, 8);

                Font fnobord24 = new Font(bfChinese, 20, 3);
                Font fstyle2 = new Font(bfChinese, 10);
                Font time24 = new Font(bfChinese, 15);

                Font head24 = new Font(bfChinese, 24, Font.NORMAL, new BaseColor(0, 0, 255));
                Font fdefaul = new Font(bfChinese, 8, Font.NORMAL, new BaseColor(0, 0, 0));

                Font fnormal = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                Font FColCaption = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                Font FontChinesec = new Font(bfChinese, 8, Font.NORMAL, BaseColor.Black);
                Font FontChineseedit1 = new Font(bfChinese, 10);                              /*设备信息大标题*/
                Font FontChineseRedio = new Font(bfChinese, 9);
                Font FontChineseStatistics = new Font(bfChinese, 8);
                Font FontChineseRedio3 = new Font(bfChinese, 8, Font.BOLD);
                Font redFont = new Font(bfChinese, 8, Font.NORMAL, BaseColor.Red);
                /*******************字体设置****************/
                Font Ok = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                Font colorOk = FontFactory.GetFont("Arial", 6, Font.BOLD, new BaseColor(0, 184, 46));
                Font alarm = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);
                Font redAlarm = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Red);
                Font faultFont = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);

                if (!isChinese)
                {
                    FontChineseedit1 = iTextSharp.text.FontFactory.GetFont("Arial", 10, Font.BOLD, BaseColor.Black);
                    f17 = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                    FColCaption = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    FontChinesec = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    FontChineseRedio = iTextSharp.text.FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                    FontChineseStatistics = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    Ok = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    redFont = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                    redAlarm = iTextSharp.text.FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                }


                /*******************数据变量设置****************/
                string noteValue = " ";
                Image logo = Image.GetInstance(picPath);


                // FileMode.Create truncates any existing file at pdfFile. If a later step throws,
                // that partly written file stays on disk and the method returns false.
                PdfWriter write = PdfWriter.GetInstance(document, new FileStream(pdfFile, FileMode.Create));
                // Encryption must be set before document.Open(); iTextSharp rejects SetEncryption
                // once the document is open.
                if (usbPar.IsPasswordSet())
                {
                    // Encoding.ASCII turns any non-ASCII character of the password into '?', so
                    // such a password opens the PDF only when typed with '?' in those places.
                    byte[] pwd = Encoding.ASCII.GetBytes(usbPar.Password);
                    write.SetEncryption(pwd, permPassword, PdfWriter.ALLOW_PRINTING, PdfWriter.ENCRYPTION_AES_256);
                }
                else
                {
                    // A null user password means the file opens without a prompt. Only printing is
                    // still allowed, and changing that needs permPassword.
                    write.SetEncryption(null, permPassword, PdfWriter.ALLOW_PRINTING, PdfWriter.ENCRYPTION_AES_256);
                }


                document.Open();
                string purlw = Public.url;
                // Devices of this product line print their own website in the header instead of
                // the default URL.
                if (usbPar.isJalnoDorProduct())
                {
                    purlw = Public.JalnoDorWebsiteURL;
                }

                // The page event draws the header on each page. It uses serial number and trip
                // number joined by '_', the record time, and the product website chosen just
                // above.
                write.PageEvent = new HeaderEvent(bfChinese, usbPar.SerialNum + "_" + usbPar.TravelNum, usbPar.RecordDT, purlw);
                // The template is a blank area that the header event fills in later. It gives the
                // total page count a place on every page before the last page is known.
                HeaderEvent.tpl = write.DirectContent.CreateTemplate(100, 300); //设置每页模板的大小，就是给最后一页总页码预留空格

                /*****第一页*******/
                /*第一页内容框Table*/
                PdfPTable inputpage1table = new PdfPTable(10);
                // Every row of this table must add up to 10 columns. Label/value pairs use
                // colspans 2+3, so two pairs fill one row; a short row pushes every later cell out
                // of place.
                inputpage1table.DefaultCell.Border = 0;
                inputpage1table.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });

                float fixdHigt = 2;
                float fixdPaddingV1r = 1;
                // DefaultCell settings stick to every AddCell after them. That is why padding,
                // colspan, border, background and FixedHeight are set again before nearly every
                // cell, and reset after one-off values.
                inputpage1table.DefaultCell.Padding = fixdHigt;
                PdfPTable inputpage1 = new PdfPTable(10);
                inputpage1.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                inputpage1.DefaultCell.Border = 0;
                inputpage1.DefaultCell.BackgroundColor = BaseColor.Red;
                PdfPTable mktstatuttemble = new PdfPTable(6);
                mktstatuttemble.SetWidths(new int[] { 16, 16, 16, 16, 16, 20 });
                // Whatever is loaded here is always replaced by one of the three branches below.
                Image alarmImage = Image.GetInstance(Application.StartupPath + @"\Resource\alarm.png");
                // A humidity alarm mode of 0 shows the no-alarm badge whatever the device alarm
                // status is. Only a status of 1 shows the alarm badge; any other value shows OK.
                if (usbPar.AlarmModeHumiValue == 0)
                {
                    alarmImage = Image.GetInstance(Application.StartupPath + @"\Resource\noAlarm.png");
                }
                else if (usbPar.DeviceAlarmStatusValue == 1)
                {
                    alarmImage = Image.GetInstance(Application.StartupPath + @"\Resource\alarm.png");
                }
                else
                {
                    alarmImage = Image.GetInstance(Application.StartupPath + @"\Resource\ok.png");
                }
                // The badge is placed at an absolute point near the top right of the first page.
                // It does not take part in the table flow, so it can overlap table content if the
                // layout above it grows.
                alarmImage.ScalePercent(37f);//依照比例缩放;
                float x = document.Right - 115f;//表示X坐标
                float y = document.Top - 8f;//表示Y坐标Y
                alarmImage.SetAbsolutePosition(x, y);
                document.Add(alarmImage);

                Paragraph paraStatus = new Paragraph("");
                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 10;
                // Gives the empty top row a fixed 25pt height. It goes back to 0 (auto height)
                // right away so later rows size to their content.
                inputpage1table.DefaultCell.FixedHeight = 25;
                inputpage1table.AddCell(new Paragraph(noteValue, time24));
                inputpage1table.DefaultCell.FixedHeight = 0;

                BaseColor newcolor = new BaseColor(204, 204, 204);
                inputpage1table.DefaultCell.Colspan = 10;
                inputpage1table.DefaultCell.Border = 0;
                inputpage1table.DefaultCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                inputpage1table.DefaultCell.BackgroundColor = newcolor;
                // UseAscender and UseDescender make ALIGN_MIDDLE center text on its real glyph
                // height instead of on the line leading.
                inputpage1table.DefaultCell.UseAscender = true;
                inputpage1table.DefaultCell.UseDescender = true;
                inputpage1table.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                inputpage1table.AddCell(new Paragraph(T._("设备信息"), FontChineseedit1));
                // Section titles use the wider fixdHigt padding, while label/value rows use the
                // 1pt padding so the first page stays compact.
                inputpage1table.DefaultCell.Padding = fixdPaddingV1r;
                inputpage1table.DefaultCell.Border = 0;
                inputpage1table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("设备型号") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.ModelDesc, FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("探头类型") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // For this model the single-name form is used only when the sensor type reads as
                // built-in. The comparison is against the translated text, so it depends on T._
                // giving the same string as the one stored in SensorTypeTempDesc.
                if (usbPar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P)
                {
                    if (usbPar.SensorTypeTempDesc == T._("内置"))
                    {
                        inputpage1table.AddCell(new Paragraph(Public.Sensor1Name + "(" + usbPar.SensorTypeTempDesc + ")", FontChinesec));
                    }
                    else
                    {
                        inputpage1table.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + usbPar.SensorTypeTempDesc + ")", FontChinesec));
                    }
                }
                else
                {
                    // Other models list a second sensor only when a second-sensor alarm is
                    // available.
                    if (usbPar.Sensor2AlarmAviable == false)
                    {
                        inputpage1table.AddCell(new Paragraph(Public.Sensor1Name + "(" + usbPar.SensorTypeTempDesc + ")", FontChinesec));
                    }
                    else
                    {
                        inputpage1table.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + usbPar.SensorTypeTempDesc + ")", FontChinesec));
                    }
                }

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("序列号") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.SerialNum, FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("固件版本号") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.FirmwareVersionDesc, FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("配置编码") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // An empty or null configuration code prints as the N/A text instead of an empty
                // cell.
                string cfgCode = string.IsNullOrEmpty(usbPar.CfgCodeDesc) ? Default.NotApplicable : usbPar.CfgCodeDesc;
                inputpage1table.AddCell(new Paragraph(cfgCode, FColCaption));

                // Fills the rest of the row (2+3 used, 5 left) so the next section header starts
                // on a fresh row.
                inputpage1table.DefaultCell.Colspan = 5;
                inputpage1table.AddCell(new Paragraph("", f17));

                /***************/
                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 10;
                // A 5pt spacer row between sections; the height is reset to auto right after.
                inputpage1table.DefaultCell.FixedHeight = 5;
                inputpage1table.AddCell(new Paragraph(" ", time24));
                inputpage1table.DefaultCell.FixedHeight = 0;
                inputpage1table.DefaultCell.Padding = fixdHigt;

                // Two 5-column headers side by side: trip information on the left, marked events
                // on the right.
                inputpage1table.DefaultCell.Colspan = 5;
                inputpage1table.DefaultCell.Border = 0;
                inputpage1table.DefaultCell.BackgroundColor = newcolor;
                inputpage1table.AddCell(new Paragraph(T._("行程信息"), FontChineseedit1));
                inputpage1table.DefaultCell.Colspan = 5;
                inputpage1table.AddCell(new Paragraph(T._("标记事件"), FontChineseedit1));
                inputpage1table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                inputpage1table.DefaultCell.Padding = fixdPaddingV1r;


                /*****************/
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("行程编码") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.TravelNum, FontChinesec));
                // Builds exactly 10 phrases for the event slots below. Real marks come first,
                // blanks pad the rest, and with no marks the first slot shows N/A.
                List<Phrase> phraseList = new List<Phrase>();
                if (usbPar.MarkRecord.Count > 0)
                {
                    for (int i = 0; i < usbPar.MarkRecord.Count; i++)
                    {
                        string markRecord = GetMarkRecord(usbPar, usbPar.MarkRecord[i]);
                        phraseList.Add(new Paragraph(markRecord, colorOk));
                    }
                    // The pad count is 10 minus the number of marks. With more than 10 marks this
                    // loop does not run, the list is longer than 10, and only the first 10 marks
                    // are printed.
                    for (int i = 0; i < 10 - usbPar.MarkRecord.Count; i++)
                    {
                        phraseList.Add(new Paragraph(noteValue, colorOk));
                    }
                }
                else
                {
                    phraseList.Add(new Paragraph(T._("N/A"), alarm));
                    for (int i = 1; i < 10; i++)
                    {
                        phraseList.Add(new Paragraph(noteValue, colorOk));
                    }
                }
                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 3;
                // The first two events share the row with the trip code: 2 (label) + 3 (value) + 3
                // + 2 = 10 columns.
                inputpage1table.AddCell(phraseList[0]);
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(phraseList[1]);
                // Ascender-based middle alignment is turned off while the 4-row description block
                // is laid out, and turned back on after the event loop.
                inputpage1table.DefaultCell.UseAscender = false;
                inputpage1table.DefaultCell.UseDescender = false;
                inputpage1table.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_UNDEFINED;

                inputpage1table.DefaultCell.Colspan = 2;
                // The description label and value each span 4 rows and take the left 5 columns.
                // The 8 remaining event slots fill the right 5 columns beside them.
                inputpage1table.DefaultCell.Rowspan = 4;
                inputpage1table.AddCell(new Paragraph(T._("行程描述") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.DefaultCell.Rowspan = 4;

                inputpage1table.AddCell(new Paragraph(usbPar.TravelDesc, FColCaption));

                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 3;
                bool evenRow = false;
                // Slots 2 to 9 alternate colspan 3 and 2, so each pair (3+2) fills the right half
                // of one of the 4 spanned rows. For example, slot 2 gets 3 and slot 3 gets 2 in
                // the first row, and slot 9 ends the fourth row.
                for (int i = 2; i <= 9; ++i)
                {
                    inputpage1table.DefaultCell.Colspan = evenRow ? 2 : 3;
                    inputpage1table.AddCell(phraseList[i]);
                    evenRow = !evenRow;
                }

                inputpage1table.DefaultCell.UseAscender = true;
                inputpage1table.DefaultCell.UseDescender = true;
                inputpage1table.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                inputpage1table.DefaultCell.Padding = fixdHigt;

                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 10;
                inputpage1table.DefaultCell.BackgroundColor = newcolor;
                inputpage1table.AddCell(new Paragraph(T._("配置信息"), FontChineseedit1));
                inputpage1table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                inputpage1table.DefaultCell.Padding = fixdPaddingV1r;

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("开启模式") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.StartModelDesc, FontChinesec));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("记录间隔") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // 格式化20s 1h
                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(Public.IntervalTimeToString(usbPar.IntervalValue)), FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("开启延时") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // The start delay is shortened to days/hours/minutes only, unlike the interval and
                // durations that keep seconds.
                inputpage1table.AddCell(new Paragraph(getShortTimeDHM(usbPar.DelayTimeDSC), FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("循环记录") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.AllowCycleDesc, FontChinesec));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("时间基础") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.TimeZoneDesc, FColCaption));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("停止模式") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.StopModeSetDesc, FontChinesec));


                // 报警阀值开始
                inputpage1table.DefaultCell.Colspan = 10;
                // An empty full-width cell followed by a blank spacer row separates configuration
                // from the alarm table.
                inputpage1table.AddCell(new Paragraph("", f17));
                inputpage1table.DefaultCell.Rowspan = 1;
                inputpage1table.DefaultCell.Colspan = 10;
                inputpage1table.AddCell(new Paragraph(" ", time24));
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.DefaultCell.BackgroundColor = BaseColor.White;
                // The threshold header row has a 1.5pt bottom rule and columns 2+2+2+2+1+1 = 10.
                // Every threshold row below must keep this same split.
                inputpage1table.DefaultCell.Border = Rectangle.BOTTOM_BORDER;
                inputpage1table.DefaultCell.Padding = fixdHigt;
                inputpage1table.DefaultCell.PaddingBottom = fixdHigt + 1.5f;
                inputpage1table.DefaultCell.BorderWidth = 1.5f;
                inputpage1table.AddCell(new Paragraph(T._("报警阈值"), FontChineseRedio));
                inputpage1table.AddCell(new Paragraph(T._("报警延迟"), FontChineseRedio));
                inputpage1table.AddCell(new Paragraph(T._("报警类型"), FontChineseRedio));
                inputpage1table.AddCell(new Paragraph(T._("超限时长"), FontChineseRedio));
                inputpage1table.DefaultCell.Colspan = 1;
                inputpage1table.AddCell(new Paragraph(T._("超限次数"), FontChineseRedio));
                inputpage1table.AddCell(new Paragraph(T._("报警状态"), FontChineseRedio));
                // Header styling is cleared so the data rows that follow have no borders.
                inputpage1table.DefaultCell.Border = 0;
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.DefaultCell.Padding = fixdPaddingV1r;

                Font redTempAlarm;
                Font FontnormalTempAlarm;
                // The status column prints these English words in every language, unlike the
                // translated labels.
                string okNormal = "Ok";
                string alarmAlarm = "Alarm";
                // Number of spaces placed between the "above"/"below" word and the limit value in
                // each threshold cell.
                int charNum = 4;
                // The full threshold table is drawn only for the temperature or
                // temperature-or-humidity alarm modes. The upper rows go from H3 down to H1, then
                // the ideal zone, then L1 and L2.
                if (usbPar.AlarmModeTempValue == (int)Parameters.AlarmModes.TEMP ||
                    usbPar.AlarmModeTempValue == (int)Parameters.AlarmModes.TEMP_OR_HUMI)
                {
                    redTempAlarm = FontChineseStatistics;
                    FontnormalTempAlarm = Ok;
                    // A limit equal to the sensor's "unused upper" value means this level is off.
                    // Its row is still emitted as five colspan-2 blank cells (10 columns), so the
                    // grid stays aligned.
                    if (usbPar.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbPar))//未用(上限)
                    {
                        redTempAlarm = FontChineseStatistics;
                        FontnormalTempAlarm = Ok;
                        inputpage1table.DefaultCell.Colspan = 2;
                        inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                    }
                    else
                    {
                        Font OkReAlarm;
                        // OkReAlarm is chosen in every block but never used below. Only
                        // redTempAlarm and FontnormalTempAlarm affect the output.
                        if (usbPar.AlarmStatusUpTempDesc[2] == T._("正常"))
                        {
                            OkReAlarm = f13heavy;
                        }
                        else
                        {
                            OkReAlarm = ft14tred;
                        }
                        // A status that does not match the translated "normal" text turns the
                        // whole row red. That includes labels, delay, type, duration and count.
                        if (usbPar.AlarmStatusUpTempDesc[2] == T._("正常"))
                        {
                            redTempAlarm = FontChineseStatistics;
                            FontnormalTempAlarm = Ok;
                        }
                        else
                        {
                            redTempAlarm = redFont;
                            FontnormalTempAlarm = redAlarm;
                        }

                        inputpage1table.DefaultCell.Colspan = 2;
                        paraStatus = new Paragraph("");
                        // A row reads label, the "above" word, then the limit with one decimal
                        // place and the sensor 1 unit, all in one cell.
                        paraStatus.Add(new Chunk(T._("H3: "), FontnormalTempAlarm));
                        paraStatus.Add(new Chunk(T._("高于") + new string(' ', charNum), redTempAlarm));
                        paraStatus.Add(new Chunk(usbPar.UpperLimitTempValue[2].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, FontnormalTempAlarm));
                        inputpage1table.AddCell(paraStatus);
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayUpperTempDesc[2]), FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeUpperTempDesc[2]), redTempAlarm));
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeUpTempDesc[2]), FontnormalTempAlarm));
                        inputpage1table.DefaultCell.Colspan = 1;
                        // The count cell and the status cell each use colspan 1, which completes
                        // the 2+2+2+2+1+1 row.
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventUpTemp[2].ToString(), FontnormalTempAlarm));
                        //set alarm status
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusUpTempDesc[2] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                    }

                    // H2 is skipped the same way as H3 when it holds the unused upper value.
                    if (usbPar.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbPar))//未用(上限)
                    {
                        FontnormalTempAlarm = Ok;
                        inputpage1table.DefaultCell.Colspan = 2;
                        inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                    }
                    else
                    {
                        Font OkReAlarm;
                        if (usbPar.AlarmStatusUpTempDesc[1] == T._("正常"))
                        {
                            OkReAlarm = f13heavy;
                        }
                        else
                        {
                            OkReAlarm = ft14tred;
                        }
                        if (usbPar.AlarmStatusUpTempDesc[1] == T._("正常"))
                        {
                            redTempAlarm = FontChineseStatistics;
                            FontnormalTempAlarm = Ok;
                        }
                        else
                        {
                            redTempAlarm = redFont;
                            FontnormalTempAlarm = redAlarm;
                        }

                        inputpage1table.DefaultCell.Colspan = 2;
                        paraStatus = new Paragraph("");
                        paraStatus.Add(new Chunk(T._("H2: "), FontnormalTempAlarm));
                        paraStatus.Add(new Chunk(T._("高于") + new string(' ', charNum), redTempAlarm));
                        paraStatus.Add(new Chunk(usbPar.UpperLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, FontnormalTempAlarm));
                        inputpage1table.AddCell(paraStatus);
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayUpperTempDesc[1]), FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeUpperTempDesc[1]), redTempAlarm));
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeUpTempDesc[1]), FontnormalTempAlarm));
                        inputpage1table.DefaultCell.Colspan = 1;
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventUpTemp[1].ToString(), FontnormalTempAlarm));
                        //set alarm status
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusUpTempDesc[1] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                    }


                    {
                        Font OkReAlarm;
                        if (usbPar.AlarmStatusUpTempDesc[0] == T._("正常"))
                        {
                            OkReAlarm = f13heavy;
                        }
                        else
                        {
                            OkReAlarm = ft14tred;
                        }
                        if (usbPar.AlarmStatusUpTempDesc[0] == T._("正常"))
                        {
                            redTempAlarm = FontChineseStatistics;
                            FontnormalTempAlarm = Ok;
                        }
                        else
                        {
                            redTempAlarm = redFont;
                            FontnormalTempAlarm = redAlarm;
                        }

                        inputpage1table.DefaultCell.Colspan = 2;
                        paraStatus = new Paragraph("");
                        paraStatus.Add(new Chunk(T._("H1: "), FontnormalTempAlarm));
                        paraStatus.Add(new Chunk(T._("高于") + new string(' ', charNum), redTempAlarm));
                        paraStatus.Add(new Chunk(usbPar.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, FontnormalTempAlarm));
                        inputpage1table.AddCell(paraStatus);
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayUpperTempDesc[0]), FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeUpperTempDesc[0]), redTempAlarm));
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeUpTempDesc[0]), FontnormalTempAlarm));
                        inputpage1table.DefaultCell.Colspan = 1;
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventUpTemp[0].ToString(), FontnormalTempAlarm));
                        //set alarm status
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusUpTempDesc[0] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));

                    }
                    // The ideal-zone row sits between the upper and lower limits. It always uses
                    // normal fonts and shows only the allowed duration, in the fourth column.
                    FontnormalTempAlarm = Ok;
                    redTempAlarm = FontChineseStatistics;
                    //进入理想区域
                    inputpage1table.DefaultCell.Colspan = 2;
                    inputpage1table.AddCell(new Paragraph(T._("理想区域") + ":", redTempAlarm));
                    inputpage1table.AddCell(new Paragraph(T._("不限"), redTempAlarm));
                    inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                    // The ideal-zone time goes through getReasonableTime before being shortened to
                    // compact units.
                    inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(getReasonableTime(usbPar.ReasonableTimeTempDSC)), FontnormalTempAlarm));
                    inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));


                    {
                        Font OkReAlarm;
                        if (usbPar.AlarmStatusDownTempDesc[0] == T._("正常"))
                        {
                            OkReAlarm = f13heavy;
                        }
                        else
                        {
                            // Below-limit blocks pick a blue font for OkReAlarm, but the row
                            // itself still turns red through redFont and redAlarm.
                            OkReAlarm = tFontbluef2;
                        }
                        if (usbPar.AlarmStatusDownTempDesc[0] == T._("正常"))
                        {
                            redTempAlarm = FontChineseStatistics;
                            FontnormalTempAlarm = Ok;
                        }
                        else
                        {
                            redTempAlarm = redFont;
                            FontnormalTempAlarm = redAlarm;
                        }

                        inputpage1table.DefaultCell.Colspan = 2;
                        paraStatus = new Paragraph("");
                        paraStatus.Add(new Chunk(T._("L1: "), FontnormalTempAlarm));
                        paraStatus.Add(new Chunk(T._("低于") + new string(' ', charNum), redTempAlarm));
                        paraStatus.Add(new Chunk(usbPar.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, FontnormalTempAlarm));
                        inputpage1table.AddCell(paraStatus);
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayLowerTempDesc[0]), FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeLowerTempDesc[0]), redTempAlarm));
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeDownTempDesc[0]), FontnormalTempAlarm));
                        inputpage1table.DefaultCell.Colspan = 1;
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventDownTemp[0].ToString(), FontnormalTempAlarm));
                        //set alarm status
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusDownTempDesc[0] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                    }

                    // L2 is tested against the unused lower value from Public, not the upper one.
                    if (usbPar.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbPar))//未用(下限)
                    {
                        FontnormalTempAlarm = Ok;
                        inputpage1table.DefaultCell.Colspan = 2;
                        inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                    }
                    else
                    {
                        Font OkReAlarm;
                        if (usbPar.AlarmStatusDownTempDesc[1] == T._("正常"))
                        {
                            OkReAlarm = f13heavy;
                        }
                        else
                        {
                            OkReAlarm = tFontbluef2;
                        }
                        if (usbPar.AlarmStatusDownTempDesc[1] == T._("正常"))
                        {
                            redTempAlarm = FontChineseStatistics;
                            FontnormalTempAlarm = Ok;
                        }
                        else
                        {
                            redTempAlarm = redFont;
                            FontnormalTempAlarm = redAlarm;
                        }

                        inputpage1table.DefaultCell.Colspan = 2;
                        paraStatus = new Paragraph("");
                        paraStatus.Add(new Chunk(T._("L2: "), FontnormalTempAlarm));
                        paraStatus.Add(new Chunk(T._("低于") + new string(' ', charNum), redTempAlarm));
                        paraStatus.Add(new Chunk(usbPar.LowerLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, FontnormalTempAlarm));
                        inputpage1table.AddCell(paraStatus);
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayLowerTempDesc[1]), FontnormalTempAlarm));
                        inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeLowerTempDesc[1]), redTempAlarm));
                        inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeDownTempDesc[1]), FontnormalTempAlarm));
                        inputpage1table.DefaultCell.Colspan = 1;
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventDownTemp[1].ToString(), FontnormalTempAlarm));
                        //set alarm status
                        inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusDownTempDesc[1] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                    }

                    // Humidity rows appear only when a second-sensor alarm exists. The built-in
                    // sensor variant of the large single-probe model is left out, matching the
                    // sensor type shown above.
                    if (usbPar.Sensor2AlarmAviable)
                    {
                        if ((usbPar.ModelValue != (int)Parameters.Models.EU4C_LARGE_1P) || usbPar.SensorTypeTempDesc != T._("内置"))
                        {
                            // The humidity upper row follows the same blank-row rule, using sensor
                            // 2's unused value.
                            if (usbPar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbPar))//未用(上限)
                            {
                                FontnormalTempAlarm = Ok;
                                inputpage1table.DefaultCell.Colspan = 2;
                                inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                            }
                            else
                            {
                                Font OkReAlarm;
                                if (usbPar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                                {
                                    OkReAlarm = f13heavy;
                                }
                                else
                                {
                                    OkReAlarm = ft14tred;
                                }
                                if (usbPar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                                {
                                    redTempAlarm = FontChineseStatistics;
                                    FontnormalTempAlarm = Ok;
                                }
                                else
                                {
                                    redTempAlarm = redFont;
                                    FontnormalTempAlarm = redAlarm;
                                }

                                inputpage1table.DefaultCell.Colspan = 2;
                                paraStatus = new Paragraph("");
                                paraStatus.Add(new Chunk(T._("HH: "), FontnormalTempAlarm));
                                paraStatus.Add(new Chunk(T._("高于") + new string(' ', charNum), redTempAlarm));
                                paraStatus.Add(new Chunk(usbPar.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, FontnormalTempAlarm));
                                inputpage1table.AddCell(paraStatus);
                                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayUpperHumiDesc[0]), FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeUpperHumiDesc[0]), redTempAlarm));
                                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeUpHumiDesc[0]), FontnormalTempAlarm));
                                inputpage1table.DefaultCell.Colspan = 1;
                                inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventUpHumi[0].ToString(), FontnormalTempAlarm));
                                //set alarm status
                                inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusUpHumiDesc[0] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                            }

                            // The humidity ideal zone is blanked if either humidity limit is
                            // unused, because a zone needs both bounds.
                            if (usbPar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbPar) ||
                                usbPar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbPar))//未用(下限)
                            {
                                FontnormalTempAlarm = Ok;
                                inputpage1table.DefaultCell.Colspan = 2;
                                inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                            }
                            else
                            {
                                FontnormalTempAlarm = Ok;
                                redTempAlarm = FontChineseStatistics;
                                inputpage1table.DefaultCell.Colspan = 2;
                                inputpage1table.AddCell(new Paragraph(T._("理想区域") + ":", redTempAlarm));
                                inputpage1table.AddCell(new Paragraph(T._("不限"), redTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(getReasonableTime(usbPar.ReasonableTimeHumiDSC)), FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                            }

                            // The humidity lower row follows the same blank-row rule.
                            if (usbPar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbPar))
                            {
                                FontnormalTempAlarm = Ok;
                                inputpage1table.DefaultCell.Colspan = 2;
                                inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(string.Empty, FontnormalTempAlarm));
                            }
                            else
                            {
                                Font OkReAlarm;
                                if (usbPar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                                {
                                    OkReAlarm = f13heavy;
                                }
                                else
                                {
                                    OkReAlarm = tFontbluef2;
                                }
                                if (usbPar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                                {
                                    redTempAlarm = FontChineseStatistics;
                                    FontnormalTempAlarm = Ok;
                                }
                                else
                                {
                                    redTempAlarm = redFont;
                                    FontnormalTempAlarm = redAlarm;
                                }

                                inputpage1table.DefaultCell.Colspan = 2;
                                paraStatus = new Paragraph("");
                                paraStatus.Add(new Chunk(T._("HL: "), FontnormalTempAlarm));
                                paraStatus.Add(new Chunk(T._("低于") + new string(' ', charNum), redTempAlarm));
                                paraStatus.Add(new Chunk(usbPar.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, FontnormalTempAlarm));
                                inputpage1table.AddCell(paraStatus);
                                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.AlarmDelayLowerHumiDesc[0]), FontnormalTempAlarm));
                                inputpage1table.AddCell(new Paragraph(formatAlarmType(usbPar.AlarmTypeLowerHumiDesc[0]), redTempAlarm));
                                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.TotalTimeDownHumiDesc[0]), FontnormalTempAlarm));
                                inputpage1table.DefaultCell.Colspan = 1;
                                // The property name is spelled Dwon here and must stay that way to
                                // compile.
                                inputpage1table.AddCell(new Paragraph(usbPar.AlarmEventDwonHumi[0].ToString(), FontnormalTempAlarm));
                                //set alarm status
                                inputpage1table.AddCell(new Paragraph(usbPar.AlarmStatusDownHumiDesc[0] == T._("正常") ? okNormal : alarmAlarm, FontnormalTempAlarm));
                            }
                            // A full-width blank row closes the humidity block.
                            inputpage1table.DefaultCell.Rowspan = 1;
                            inputpage1table.DefaultCell.Colspan = 10;
                            inputpage1table.AddCell(new Paragraph(noteValue, time24));
                        }
                    }
                    else
                    {
                        // Without a second sensor, three blank full-width rows stand where the
                        // humidity rows would go.
                        inputpage1table.DefaultCell.Rowspan = 1;
                        inputpage1table.DefaultCell.Colspan = 10;
                        inputpage1table.AddCell(new Paragraph(noteValue, time24));
                        inputpage1table.AddCell(new Paragraph(noteValue, time24));
                        inputpage1table.AddCell(new Paragraph(noteValue, time24));
                    }
                }
                else if (usbPar.AlarmModeTempValue != (int)Parameters.AlarmModes.TEMP_OR_HUMI)
                {
                    // Replacing faultFont here also changes the statistics value font below for
                    // non-Chinese languages.
                    faultFont = FontChineseStatistics;

                    inputpage1table.DefaultCell.Colspan = 1;
                    // The colspan 1 line above is overwritten at once. The no-alarm text and six
                    // blank rows each span all 10 columns.
                    inputpage1table.DefaultCell.Colspan = 10;
                    inputpage1table.AddCell(new Paragraph(T._("无报警"), faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                    inputpage1table.AddCell(new Paragraph(noteValue, faultFont));
                }
                // The fonts are reset after the threshold rows so a red last row does not color
                // the statistics.
                redTempAlarm = FontChineseStatistics;
                FontnormalTempAlarm = Ok;

                // In non-Chinese languages the statistics values use faultFont. That is plain
                // black Arial, or FontChineseStatistics when the no-alarm branch ran.
                if (!isChinese)
                {
                    FontnormalTempAlarm = faultFont;
                }


                inputpage1table.DefaultCell.Padding = fixdHigt;
                inputpage1table.DefaultCell.Colspan = 10;
                // An empty full-width cell acts as a line break before the statistics header.
                inputpage1table.AddCell(new Paragraph(string.Empty, FontChineseedit1));//换行
                inputpage1table.DefaultCell.BackgroundColor = newcolor;
                inputpage1table.AddCell(new Paragraph(T._("统计信息"), FontChineseedit1));
                inputpage1table.DefaultCell.Padding = fixdPaddingV1r;
                inputpage1table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                /*****************/
                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("最大值") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                maxTemp = string.Empty;
                // A statistic equal to either unused value of sensor 1 means there was no valid
                // reading, so N/A is shown instead of a number.
                if (usbPar.MaxTemValue == Public.UnsedUpperSensor1(usbPar) || usbPar.MaxTemValue == Public.UnsedLowerSensor1(usbPar))
                {
                    maxTemp += Default.NotApplicable;
                }
                else
                {
                    maxTemp += usbPar.MaxTemDSC + Public.Sensor1Unit;
                }
                // The sensor 2 value is added only when it is valid, a second-sensor alarm exists,
                // and the model is not the built-in large single-probe variant. For example, max
                // 8.2 and 65.0 give "8.2" + unit1 + " / 65.0" + unit2. A sensor 2 text already
                // equal to N/A gets no unit.
                if (usbPar.MaxHumiValue == Public.UnsedUpperSensor2(usbPar) ||
                    usbPar.MaxHumiValue == Public.UnsedLowerSensor2(usbPar) || !usbPar.Sensor2AlarmAviable)
                {
                    maxTemp += "";
                }
                else if ((usbPar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P) && usbPar.SensorTypeTempDesc == T._("内置"))
                {
                    maxTemp += "";
                }
                else
                {
                    maxTemp += " / " + usbPar.MaxHumiDSC + (usbPar.MaxHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                inputpage1table.AddCell(new Paragraph(maxTemp, FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("开启时间") + ": ", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.FirstRecordTimeDSC, FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("最小值") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // The same builder string is reused, so it is cleared before the minimum is
                // formed.
                maxTemp = string.Empty;
                if (usbPar.MinTemValue == Public.UnsedUpperSensor1(usbPar) || usbPar.MinTemValue == Public.UnsedLowerSensor1(usbPar))
                {
                    maxTemp += Default.NotApplicable;
                }
                else
                {
                    maxTemp += usbPar.MinTemDSC + Public.Sensor1Unit;
                }
                if (usbPar.MinHumiValue == Public.UnsedUpperSensor2(usbPar) ||
                    usbPar.MinHumiValue == Public.UnsedLowerSensor2(usbPar) || !usbPar.Sensor2AlarmAviable)
                {
                    maxTemp += "";
                }
                else if ((usbPar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P) && usbPar.SensorTypeTempDesc == T._("内置"))
                {
                    maxTemp += "";
                }
                else
                {
                    maxTemp += " / " + usbPar.MinHumiDSC + (usbPar.MinHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                inputpage1table.AddCell(new Paragraph(maxTemp, FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("停止时间") + ":", f17));

                inputpage1table.DefaultCell.Colspan = 3;
                paraStatus = new Paragraph("");
                // The stop time is followed, in the secondary font, by the actual stop mode in
                // parentheses.
                paraStatus.Add(new Chunk(usbPar.LastRecordTIimeDSC, FontnormalTempAlarm));
                paraStatus.Add(new Chunk("  (" + usbPar.StopModeActualDesc + ")", redTempAlarm));
                inputpage1table.AddCell(paraStatus);

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("平均值") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // The average is formed the same way as the maximum and minimum.
                maxTemp = string.Empty;
                if (usbPar.AverageTemValue == Public.UnsedUpperSensor1(usbPar) || usbPar.AverageTemValue == Public.UnsedLowerSensor1(usbPar))
                {
                    maxTemp += Default.NotApplicable;
                }
                else
                {
                    maxTemp += usbPar.AverageTemDSC + Public.Sensor1Unit;
                }
                if (usbPar.AverageHumiValue == Public.UnsedUpperSensor2(usbPar) ||
                    usbPar.AverageHumiValue == Public.UnsedLowerSensor2(usbPar) || !usbPar.Sensor2AlarmAviable)
                {
                    maxTemp += "";
                }
                else if ((usbPar.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P) && usbPar.SensorTypeTempDesc == T._("内置"))
                {
                    maxTemp += "";
                }
                else
                {
                    maxTemp += " / " + usbPar.AverageHumiDSC + (usbPar.AverageHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                inputpage1table.AddCell(new Paragraph(maxTemp, FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("记录时长") + ":", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(getShortTimeDHMS(usbPar.ElapsedTimeDesc), FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph("MKT:", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                // MKT is shown for sensor 1 only, and N/A when it holds an unused value.
                if (usbPar.MKTValue == Public.UnsedUpperSensor1(usbPar) || usbPar.MKTValue == Public.UnsedLowerSensor1(usbPar))
                {
                    inputpage1table.AddCell(new Paragraph(Default.NotApplicable, FontnormalTempAlarm));
                }
                else
                {
                    inputpage1table.AddCell(new Paragraph(usbPar.MKTDSC + Public.Sensor1Unit, FontnormalTempAlarm));
                }

                inputpage1table.DefaultCell.Colspan = 2;
                inputpage1table.AddCell(new Paragraph(T._("记录条数") + ": ", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.RecordsNumberActual.ToString(), FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                // The label uses the first two characters of the sensor name. A name shorter than
                // two characters throws here, which sends the whole export to the catch block and
                // returns false.
                inputpage1table.AddCell(new Paragraph(T._("首次报警") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", f17));
                inputpage1table.DefaultCell.Colspan = 3;
                inputpage1table.AddCell(new Paragraph(usbPar.FirstTiggeredTempDSC, FontnormalTempAlarm));

                inputpage1table.DefaultCell.Colspan = 2;
                // Without a second sensor, the last row is filled with blanks to complete its 2+3
                // columns.
                if (usbPar.Sensor2AlarmAviable)
                {
                    inputpage1table.AddCell(new Paragraph(T._("首次报警") + "(" + Public.Sensor2Name.Substring(0, 2) + "):", f17));
                    inputpage1table.DefaultCell.Colspan = 3;
                    inputpage1table.AddCell(new Paragraph(usbPar.FirstTiggeredHumiDSC, FontnormalTempAlarm));
                }
                else
                {
                    inputpage1table.AddCell(new Paragraph(noteValue, redTempAlarm));
                    inputpage1table.DefaultCell.Colspan = 3;
                    inputpage1table.AddCell(new Paragraph(noteValue, FontnormalTempAlarm));
                }

                // The data table, signature table and recent logs table are all built here. The
                // signature and logs tables are built even when the compliance pages below leave
                // them out.
                PdfPTable datatable = DataTablePDF4Post(f13heavy, ft14_vfont, ft14tred, tFontbluef2, tFontTitlecolor, tFontredtiles, usbPar);
                PdfPTable signTable = signTablePdf(bfChinese, usbPar);
                PdfPTable recentLogsTable = new PdfPTable(4);
                recentLogsTable = recentLogsTablePDF(bfChinese, usbPar);

                // The chart image is scaled to a fixed 480x300 box whatever its aspect ratio.
                logo.ScaleAbsolute(480f, 300f);
                // inputpage1 never has cells added, so only inputpage1table carries the first-page
                // content.
                document.Add(inputpage1);
                document.Add(inputpage1table);
                
                // The chart is placed at an absolute point near the bottom of the page. It is
                // added after the table, so it lands on whatever page is current once the table is
                // done.
                logo.SetAbsolutePosition(65, 80);
                document.Add(logo);


                // Data records always start on a new page after the summary.
                document.NewPage();
                document.Add(datatable);

                // The signature page, and for non-ELT devices the recent logs page, are added only
                // when the compliance module is on.
                if (Public.EnableFDAModule)
                {
                    document.NewPage();
                    document.Add(signTable);

                    if (!usbPar.EltType)
                    {
                        document.NewPage();
                        document.Add(recentLogsTable);
                    }
                }

                // Close completes the PDF and the encryption. Before this point the file on disk
                // is not a valid document.
                document.Close();

                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }
    }
}
