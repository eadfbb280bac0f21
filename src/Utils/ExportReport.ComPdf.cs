using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using iTextSharp.text;
using iTextSharp.text.pdf;
using T = LanroVel.T;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Builds the whole single-trip report for the first entry of ListPar and writes it to
        /// pdfFile. It returns true only after the document is closed. Any exception inside the try
        /// returns false, and a partly written file may stay on disk.
        /// </summary>
        public bool ExportPdfSingleCom4Post(List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            fontPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simhei.ttf");
            String statue = string.Empty;
            COMParameters comPara = ListPar[0] as COMParameters;//获得参数对象
            string reportTitle = string.Empty;
            BaseFont baseFont;
            // This is true for both Simplified and Traditional Chinese. It decides whether the
            // label and value fonts are replaced with Arial at the block below.
            bool isZh = T.CurrLang == "zh" || T.CurrLang == "zh-TW";
            try
            {
                // Left and right margins are zero, so the tables use the full page width. The
                // 65-point top and bottom margins leave room for the header and footer.
                Document document = new Document(PageSize.A4, 0, 0, 65, 65);

                string fonttype = "Arial";
                try
                {
                    if (T.CurrLang == "zh")
                    {
                        // Identity-H encoding with a non-embedded font keeps the file small. The
                        // reader must supply the CJK font to show the text.
                        baseFont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fonttype = fontPath;
                    }
                    else if (T.CurrLang == "zh-TW")
                    {
                        fontPath = FontUtil.GetFontZhTW();
                        baseFont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fonttype = fontPath;
                    }
                    else
                    {
                        baseFont = BaseFont.CreateFont("Arial", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fonttype = "Arial";
                    }

                }
                catch (System.Exception)
                {
                    // If the chosen font cannot be loaded, the report falls back to Helvetica with
                    // CP1252. CJK text then cannot be drawn with baseFont.
                    baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    fonttype = "Arial";
                }
                Font smallgreenfont = FontFactory.GetFont(fonttype, fontSize, Font.NORMAL, new BaseColor(50, 205, 50));
                Font normalgreenfont = FontFactory.GetFont(fonttype, 6, Font.NORMAL, new BaseColor(50, 205, 50));
                Font normalgreyfont = FontFactory.GetFont(fonttype, 6, Font.NORMAL, new BaseColor(155, 155, 155));
                Font smallgreyfont = new Font(baseFont, fontSize, Font.NORMAL, new BaseColor(155, 155, 155));
                Font normalgreyfont2 = new Font(baseFont, 7, Font.NORMAL, new BaseColor(155, 155, 155));
                Font normalredfont = FontFactory.GetFont(fonttype, 5, Font.NORMAL, new BaseColor(255, 0, 0));
                Font smallredfont = new Font(baseFont, fontSize, Font.NORMAL, new BaseColor(255, 0, 0));
                Font smallbluefont = new Font(baseFont, fontSize, Font.NORMAL, new BaseColor(0, 0, 255));
                Font smallblackfont = new Font(baseFont, fontSize);
                Font 标题 = new Font(baseFont, 10);
                new Font(baseFont, 10);
                Font 参数标签 = new Font(baseFont, 8);
                new Font(baseFont, 8);
                new Font(baseFont, 20, Font.BOLDITALIC);
                new Font(baseFont, 10);
                Font backgfont = new Font(baseFont, 15);
                new Font(baseFont, 24, Font.NORMAL, new BaseColor(0, 0, 255));
                new Font(baseFont, 8, Font.NORMAL, new BaseColor(0, 0, 0));
                FontFactory.GetFont("Arial", 8, Font.BOLD, new BaseColor(0, 0, 0));
                Font 参数Font = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                Font 参数值Font = new Font(baseFont, 8, Font.NORMAL, BaseColor.Black);
                Font 正常font = new Font(baseFont, 10);
                Font 表头清单font = new Font(baseFont, 9);
                Font 表头清单正常 = new Font(baseFont, 8);
                new Font(baseFont, 8, Font.BOLD);
                Font 表头清单红色 = new Font(baseFont, 8, Font.NORMAL, BaseColor.Red);
                //非简繁体的设置
                Font normalArialFont = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                Font normalSASFont = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                Font normalBold = FontFactory.GetFont("Arial", 6, Font.BOLD, new BaseColor(0, 184, 46));
                Font normalBlackFont = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);
                Font normalAlarmFont = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Red);

                // For non-Chinese languages, the CJK-based label and value fonts are swapped for
                // Arial so Latin text uses the Windows font.
                if (!isZh)
                {
                    //非简繁体 --> 用Windows本机字库
                    正常font = FontFactory.GetFont("Arial", 10, Font.BOLD, BaseColor.Black);
                    参数标签 = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                    参数Font = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    参数值Font = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    表头清单font = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                    表头清单正常 = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    normalArialFont = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    表头清单红色 = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                    normalAlarmFont = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                }

                string temp = " ";
                Image gif = Image.GetInstance(picPath);
                // These steps must run in this order. iText only accepts SetEncryption before
                // document.Open. The null user password lets the file open without a prompt, while
                // the permission flags allow printing and nothing else, under AES-256.
                PdfWriter pdfWriter = PdfWriter.GetInstance(document, new FileStream(pdfFile, FileMode.Create));
                pdfWriter.SetEncryption(null, permPassword, PdfWriter.ALLOW_PRINTING, PdfWriter.ENCRYPTION_AES_256);
                document.Open();

                string url = Public.url;
                // The header page event gets serial number "_" travel number as its caption, along
                // with the record table and url.
                pdfWriter.PageEvent = new RC.HeaderEvent(baseFont, comPara.SerialNum + "_" + comPara.TravelNum, comPara.RecordDT, url);
                // The static template is shared by the header event, which fills in the total page
                // count after the last page is written.
                RC.HeaderEvent.tpl = pdfWriter.DirectContent.CreateTemplate(100, 300); //总页数的位置，x,y坐标

                //表格
                PdfPTable table = new PdfPTable(10);
                table.DefaultCell.Border = 0;
                table.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                float space = 2f;
                float space2 = 1f;
                table.DefaultCell.Padding = space;


                //报警table
                PdfPTable tableAlarm = new PdfPTable(10);
                tableAlarm.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                tableAlarm.DefaultCell.Border = 0;
                tableAlarm.DefaultCell.BackgroundColor = BaseColor.Red;
                PdfPTable mactitle = new PdfPTable(6);
                mactitle.SetWidths(new int[] { 16, 16, 16, 16, 16, 20 });

                //报警图片
                Image noalarmphoto = Image.GetInstance(Application.StartupPath + @"\Resource\noAlarm.png");
                // A device alarm status of 1 picks the alarm badge, and any other value picks the
                // ok badge.
                if (ListPar[0].DeviceAlarmStatusValue == 1)
                    noalarmphoto = Image.GetInstance(Application.StartupPath + @"\Resource\alarm.png");
                else
                    noalarmphoto = Image.GetInstance(Application.StartupPath + @"\Resource\ok.png");
                // The badge is shrunk to 37% and placed 115 points left of the right content edge,
                // 8 points below the top content edge, near the header.
                noalarmphoto.ScalePercent(37f);
                float flangeX = document.Right - 115;
                float flangeY = document.Top - 8;
                noalarmphoto.SetAbsolutePosition(flangeX, flangeY);
                document.Add(noalarmphoto);

                Paragraph fontpara = new Paragraph("");

                //PDF内容--报表标题
                table.DefaultCell.Rowspan = 1;
                // This is a 25-point spacer row above the device section. FixedHeight is reset to
                // 0 right after, so later rows size to their content.
                table.DefaultCell.Colspan = 10; //合并10列  
                table.DefaultCell.FixedHeight = 25f;
                table.AddCell(new Paragraph(temp, backgfont));
                table.DefaultCell.FixedHeight = 0f;

                BaseColor backcolor = new BaseColor(204, 204, 204);
                table.DefaultCell.Colspan = 10; //合并10列  
                table.DefaultCell.Border = 0;
                table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                table.DefaultCell.BackgroundColor = backcolor;
                // Ascender, descender and middle alignment together center the text vertically
                // inside the grey heading cells.
                table.DefaultCell.UseAscender = true;
                table.DefaultCell.UseDescender = true;
                table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;//居中
                table.AddCell(new Paragraph(T.@_("设备信息"), 正常font));

                table.DefaultCell.Padding = space2;
                table.DefaultCell.Border = 0;
                table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("设备型号") + ":", 参数标签));

                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(comPara.ModelDesc, 参数Font));

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("探头类型") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                if (!comPara.Sensor2AlarmAviable)
                {
                    table.AddCell(new Paragraph(Public.Sensor1Name, 参数值Font));
                }
                else
                {
                    table.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name, 参数值Font));
                }

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("序列号") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(comPara.SerialNum, 参数Font));
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("固件版本号") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(comPara.FirmwareVersionDesc, 参数Font));
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("总空间") + ": ", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(ListPar[0].DevicerCapacityMax.ToString(), 参数Font));
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph("", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph("", 参数Font));




                //PDF内容--报表标题
                table.DefaultCell.Rowspan = 1;
                table.DefaultCell.Colspan = 10; //合并10列  
                // This is a 5-point gap between the device and trip sections.
                table.DefaultCell.FixedHeight = 5f;

                table.AddCell(new Paragraph(" ", backgfont));
                table.DefaultCell.FixedHeight = 0f;
                table.DefaultCell.Padding = space;


                //PDF内容--行程参数
                table.DefaultCell.Colspan = 5; //合并5列
                table.DefaultCell.Border = 0;
                table.DefaultCell.BackgroundColor = backcolor;
                table.AddCell(new Paragraph(T.@_("行程信息"), 正常font));
                table.DefaultCell.Colspan = 5; //合并5列
                table.AddCell(new Paragraph("", 标题));
                table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

                table.DefaultCell.Padding = space2;
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("行程编码") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(Default.NotApplicable, 参数Font));

                // recordSerial must hold ten phrases, because indices 0 and 1 are used just below
                // and 2 to 9 in the loop further on. They are blank whether or not the trip has
                // marked records.
                List<Phrase> recordSerial = new List<Phrase>();
                recordSerial.Add(new Paragraph("", normalBlackFont));
                for (int serial = 1; serial < 10; serial++)
                {
                    recordSerial.Add(new Paragraph(temp, normalBold));
                }
                table.DefaultCell.Rowspan = 1;
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(recordSerial[0]);
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(recordSerial[1]);

                // Ascender, descender and middle alignment are switched off for the row-spanning
                // description block. They are restored after the loop, so the block's text starts
                // at the top of its cell.
                table.DefaultCell.UseAscender = false;
                table.DefaultCell.UseDescender = false;
                table.DefaultCell.VerticalAlignment = Element.ALIGN_UNDEFINED;
                table.DefaultCell.Colspan = 2; //合并2列
                // The trip description spans 4 rows in columns 5 to 9. The loop below fills the
                // remaining 5 columns of those same 4 rows with 8 cells of alternating width.
                // Index 2 gets 3 columns, index 3 gets 2, and so on, giving 4 rows of 3 + 2.
                table.DefaultCell.Rowspan = 4; //合并4行
                table.AddCell(new Paragraph(T.@_("行程描述") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.DefaultCell.Rowspan = 4; //合并4行
                table.AddCell(new Paragraph(comPara.TravelDesc, 参数值Font));
                table.DefaultCell.Rowspan = 1;
                table.DefaultCell.Colspan = 3; //合并3列
                bool narrowCell = false;
                for (int index = 2; index <= 9; index++)
                {
                    table.DefaultCell.Colspan = narrowCell ? 2 : 3;
                    table.AddCell(recordSerial[index]);
                    narrowCell = !narrowCell;
                }

                table.DefaultCell.UseAscender = true;
                table.DefaultCell.UseDescender = true;
                table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;//居中

                table.DefaultCell.Padding = space;
                table.DefaultCell.Rowspan = 1;

                //PDF内容--配置参数
                table.DefaultCell.Colspan = 10; //合并10列 
                table.DefaultCell.BackgroundColor = backcolor;//灰色表格
                table.AddCell(new Paragraph(T.@_("配置信息"), 正常font));
                table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                table.DefaultCell.Padding = space2;
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("手动按键停止") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph(ListPar[0].ButtonStopAllowDesc, 参数值Font));
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("记录间隔") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                // The interval value is turned into text and then shortened to the compact day,
                // hour, minute, second form.
                table.AddCell(new Paragraph(getShortTimeDHMS(Public.TimeToString(comPara.IntervalValue, true)), 参数值Font));

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("按键提示音") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                // A setting the device does not support prints "--" instead of its description.
                // The same rule applies to the next three settings.
                if (ListPar[0].KeyToneAllowAvailable == true)
                {
                    table.AddCell(new Paragraph(ListPar[0].KeyToneAllowDesc, 参数值Font));
                }
                else
                {
                    table.AddCell(new Paragraph("--", 参数值Font));
                }

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("超限间隔缩短") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                if (ListPar[0].IntervalShortenedAvailable == true)
                {
                    table.AddCell(new Paragraph(ListPar[0].IntervalShortenedDesc, 参数值Font));
                }
                else
                {
                    table.AddCell(new Paragraph("--", 参数值Font));
                }

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("报警音") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                if (ListPar[0].AlarmToneAllowAvailable == true)
                {
                    table.AddCell(new Paragraph(ListPar[0].AlarmToneAllowDesc, 参数值Font));
                }
                else
                {
                    table.AddCell(new Paragraph("--", 参数值Font));
                }

                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("存储方式") + ":", 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                if (ListPar[0].StroageModelAvailable == true)
                {
                    table.AddCell(new Paragraph(ListPar[0].StroageModelDesc, 参数值Font));
                }
                else
                {
                    table.AddCell(new Paragraph("--", 参数值Font));
                }
                table.DefaultCell.Rowspan = 1;
                table.DefaultCell.Colspan = 10; //合并10列  
                table.AddCell(new Paragraph(" ", backgfont));


                // PDF内容--报警参数
                table.DefaultCell.Colspan = 2; //合并2列
                table.DefaultCell.BackgroundColor = BaseColor.White;
                // The bottom edge only. With a width of 1.5 it underlines the two
                // section headings that follow. Border is reset to 0 right after, so the limit
                // rows have no lines.
                table.DefaultCell.Border = PdfPCell.BOTTOM_BORDER;
                table.DefaultCell.Padding = space;
                table.DefaultCell.PaddingBottom = 3.5f;
                table.DefaultCell.BorderWidth = 1.5f;
                table.DefaultCell.Colspan = 2; //合并2列
                table.AddCell(new Paragraph(T.@_("报警阈值"), 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph("", 表头清单font));
                table.DefaultCell.Colspan = 2;     //合并2列
                table.AddCell(new Paragraph(T.@_("报警状态"), 参数标签));
                table.DefaultCell.Colspan = 3; //合并3列
                table.AddCell(new Paragraph("", 表头清单font));
                table.DefaultCell.Border = 0;
                table.DefaultCell.Colspan = 2; //合并2列
                table.DefaultCell.Padding = space2;
                string ok = "Ok";
                string alarm = "Alarm";
                int num = 4;
                Font lblfont;
                Font defaultfont;
                Font statusfont;

                // Alarm modes 1 and 2 print the limit and status rows. Any other mode value prints
                // only the no-alarm line and blank padding rows in the else branch.
                if (comPara.AlarmModeTempValue == 2 ||
                    comPara.AlarmModeTempValue == 1)
                {
                    lblfont = 表头清单正常;
                    defaultfont = normalArialFont;//值黑
                    lblfont = 表头清单正常;
                    defaultfont = normalArialFont;

                    //添加空行
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph(temp, defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));

                    //探头1
                    defaultfont = normalArialFont;
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph(temp, defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    //高于
                    if (comPara.AlarmStatusUpTempDesc[0] == T.@_("正常"))
                    {
                        statusfont = smallblackfont;
                    }
                    else
                    {
                        statusfont = smallredfont;
                    }


                    if (comPara.AlarmStatusUpTempDesc[0] == T.@_("正常"))
                    {
                        lblfont = 表头清单正常;
                        defaultfont = normalArialFont;
                    }
                    else
                    {
                        lblfont = 表头清单红色;
                        defaultfont = normalAlarmFont;
                    }
                    fontpara = new Paragraph("");
                    fontpara.Add(new Chunk(T.@_("H1: "), defaultfont));
                    // Four spaces separate the word from the limit value, because the chunks share
                    // one cell.
                    fontpara.Add(new Chunk(T.@_("高于") + new string(' ', num), lblfont));
                    fontpara.Add(new Chunk(comPara.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, defaultfont));
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(fontpara);

                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph(temp, defaultfont));
                    table.DefaultCell.Colspan = 2; //合并2列
                    // The status is found by comparing the localized description with the
                    // translated word for normal. The Ok and Alarm texts themselves are never
                    // translated.
                    table.AddCell(new Paragraph(comPara.AlarmStatusUpTempDesc[0] == T.@_("正常") ? ok : alarm, defaultfont));
                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph(temp, defaultfont));

                    //理想区域
                    lblfont = 表头清单正常;
                    defaultfont = normalArialFont;
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph(T.@_("理想区域") + ":", lblfont));
                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph(T.@_("不限"), lblfont));
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph("", defaultfont));
                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph("", defaultfont));

                    //低于
                    if (comPara.AlarmStatusDownTempDesc[0] == T.@_("正常"))
                    {
                        statusfont = smallblackfont;
                    }
                    else
                    {
                        statusfont = smallbluefont;
                    }


                    if (comPara.AlarmStatusDownTempDesc[0] == T.@_("正常"))
                    {
                        lblfont = 表头清单正常;
                        defaultfont = normalArialFont;
                    }
                    else
                    {
                        lblfont = 表头清单红色;
                        defaultfont = normalAlarmFont;
                    }
                    fontpara = new Paragraph("");
                    fontpara.Add(new Chunk(T.@_("L1: "), defaultfont));
                    fontpara.Add(new Chunk(T.@_("低于") + new string(' ', num), lblfont));
                    fontpara.Add(new Chunk(comPara.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, defaultfont));
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(fontpara);
                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph(temp, defaultfont));
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph(comPara.AlarmStatusDownTempDesc[0] == T.@_("正常") ? ok : alarm, defaultfont));
                    table.DefaultCell.Colspan = 3; //合并3列
                    table.AddCell(new Paragraph(temp, defaultfont));

                    defaultfont = normalArialFont;
                    table.DefaultCell.Colspan = 2; //合并2列
                    table.AddCell(new Paragraph(temp, defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));
                    table.AddCell(new Paragraph("", defaultfont));

                    //探头2
                    if (comPara.Sensor2AlarmAviable == true)
                    {
                        bool humiUseStatus = Public.Sensor2Unit.StartsWith("%");
                        // Model 53256 with the internal sensor selected prints no sensor-2 limit
                        // rows, which matches the skip in the statistics below.
                        if (!(comPara.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && comPara.SensorTypeTempDesc == T.@_("内置")))
                        {
                            // A sensor-2 upper limit equal to the unused-upper value means no
                            // limit is set. Only the bare label is printed, padded with four empty
                            // 2-column cells to fill the row.
                            if (comPara.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(comPara))
                            {
                                statusfont = smallblackfont;
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(new Paragraph(T.@_("高于:"), statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                            }
                            else
                            {
                                if (comPara.AlarmStatusUpHumiDesc[0] == T.@_("正常"))
                                {
                                    statusfont = smallblackfont;
                                }
                                else
                                {
                                    statusfont = smallredfont;
                                }


                                if (comPara.AlarmStatusUpHumiDesc[0] == T.@_("正常"))
                                {
                                    lblfont = 表头清单正常;
                                    defaultfont = normalArialFont;
                                }
                                else
                                {
                                    lblfont = 表头清单红色;
                                    defaultfont = normalAlarmFont;
                                }
                                fontpara = new Paragraph("");
                                // A sensor-2 unit that starts with "%" is treated as humidity and
                                // labelled HH/HL. Any other unit is labelled H2/L2.
                                fontpara.Add(new Chunk(humiUseStatus ? T.@_("HH: ") : T.@_("H2: "), defaultfont));//%使用 HH,非%使用 H2
                                fontpara.Add(new Chunk(T.@_("高于") + new string(' ', num), lblfont));
                                fontpara.Add(new Chunk(comPara.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, defaultfont));
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(fontpara);
                                table.DefaultCell.Colspan = 3; //合并3列
                                table.AddCell(new Paragraph("", defaultfont));
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(new Paragraph(comPara.AlarmStatusUpHumiDesc[0] == T.@_("正常") ? ok : alarm, defaultfont));
                                table.DefaultCell.Colspan = 3; //合并3列
                                table.AddCell(new Paragraph("", defaultfont));
                            }

                            //理想区域
                            lblfont = 表头清单正常; defaultfont = normalArialFont;
                            table.DefaultCell.Colspan = 2; //合并2列
                            table.AddCell(new Paragraph(T.@_("理想区域") + ":", lblfont));
                            table.DefaultCell.Colspan = 3; //合并3列
                            table.AddCell(new Paragraph(T.@_("不限"), lblfont));
                            table.DefaultCell.Colspan = 2; //合并2列
                            table.AddCell(new Paragraph("", defaultfont));
                            table.DefaultCell.Colspan = 3; //合并3列
                            table.AddCell(new Paragraph("", defaultfont));

                            //低于
                            if (comPara.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(comPara))
                            {
                                statusfont = smallblackfont;
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(new Paragraph(T.@_("低于:"), statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                                table.AddCell(new Paragraph("", statusfont));
                            }
                            else
                            {
                                if (comPara.AlarmStatusDownHumiDesc[0] == T.@_("正常"))
                                {
                                    statusfont = smallblackfont;
                                }
                                else
                                {
                                    statusfont = smallbluefont;
                                }


                                if (comPara.AlarmStatusDownHumiDesc[0] == T.@_("正常"))
                                {
                                    lblfont = 表头清单正常;
                                    defaultfont = normalArialFont;
                                }
                                else
                                {
                                    lblfont = 表头清单红色;
                                    defaultfont = normalAlarmFont;
                                }
                                fontpara = new Paragraph("");
                                fontpara.Add(new Chunk(humiUseStatus ? T.@_("HL: ") : T.@_("L2: "), defaultfont));//%使用 HL,非%使用 L2
                                fontpara.Add(new Chunk(T.@_("低于") + new string(' ', num), lblfont));
                                fontpara.Add(new Chunk(comPara.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, defaultfont));
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(fontpara);
                                table.DefaultCell.Colspan = 3; //合并3列
                                table.AddCell(new Paragraph("", statusfont));
                                table.DefaultCell.Colspan = 2; //合并2列
                                table.AddCell(new Paragraph(comPara.AlarmStatusDownHumiDesc[0] == T.@_("正常") ? ok : alarm, defaultfont));
                                table.DefaultCell.Colspan = 3; //合并3列
                                table.AddCell(new Paragraph("", statusfont));
                            }

                            //页面美观调整
                            table.DefaultCell.Rowspan = 1;
                            table.DefaultCell.Colspan = 10; //合并10列                    
                            table.AddCell(new Paragraph(temp, backgfont));
                        }
                    }
                    else
                    {
                        // Without sensor 2, three spacer rows take the place of its rows, so the
                        // sections below keep roughly the same vertical position.
                        table.DefaultCell.Rowspan = 1;
                        table.DefaultCell.Colspan = 10; //合并10列  
                        table.AddCell(new Paragraph(temp, backgfont));
                        table.AddCell(new Paragraph(temp, backgfont));
                        table.AddCell(new Paragraph(temp, backgfont));
                    }
                }
                else if (comPara.AlarmModeTempValue != 1)
                {//没有报警区间                   
                    // Setting Colspan to 1 has no effect, because it is overwritten with 10 on the
                    // next line.
                    statusfont = 表头清单正常;
                    table.DefaultCell.Colspan = 1;
                    table.DefaultCell.Colspan = 10;   //合并10列 
                    table.AddCell(new Paragraph(T.@_("无报警"), statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                    table.AddCell(new Paragraph(temp, statusfont));
                }

                lblfont = 表头清单正常;
                defaultfont = normalArialFont;
                // Statistic values use the regular Arial weight outside Chinese. Chinese uses the
                // bold one.
                if (!isZh)
                {
                    defaultfont = normalSASFont;
                }
                //PDF内容--统计参数
                table.DefaultCell.Padding = space;
                table.DefaultCell.Colspan = 10; //合并10列
                table.AddCell(new Paragraph("", 正常font));
                table.DefaultCell.BackgroundColor = backcolor;
                table.AddCell(new Paragraph(T.@_("统计信息"), 正常font));

                table.DefaultCell.Padding = space2;
                table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("最大值") + ":", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                statue = "";
                // A statistic equal to either unused bound counts as having no data and is shown
                // as not applicable instead of a number.
                if (comPara.MaxTemValue == Public.UnsedUpperSensor1(comPara) ||
                    comPara.MaxTemValue == Public.UnsedLowerSensor1(comPara))
                {
                    statue += Default.NotApplicable;
                }
                else
                {
                    statue += comPara.MaxTemDSC + Public.Sensor1Unit;
                }
                if (comPara.MaxHumiValue == Public.UnsedUpperSensor2(comPara) ||
                    comPara.MaxHumiValue == Public.UnsedLowerSensor2(comPara) ||
                    comPara.Sensor2AlarmAviable == false)
                {
                    statue += "";
                }
                else if (comPara.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && comPara.SensorTypeTempDesc == T.@_("内置"))
                {
                    statue += "";//内置探头时，外置传感器参数不需打印
                }
                else
                {
                    // The sensor-2 value is appended after " / ", for example "25.3°C / 60.1%RH".
                    // Its unit is left off when the description is already the not-applicable
                    // text.
                    statue += " / " + comPara.MaxHumiDSC + (comPara.MaxHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                table.AddCell(new Paragraph(statue, defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("开启时间") + ": ", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                table.AddCell(new Paragraph(comPara.FirstRecordTimeDSC, defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("最小值") + ":", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                statue = "";
                if (comPara.MinTemValue == Public.UnsedUpperSensor1(comPara) ||
                    comPara.MinTemValue == Public.UnsedLowerSensor1(comPara))
                {
                    statue += Default.NotApplicable;
                }
                else
                {
                    statue += comPara.MinTemDSC + Public.Sensor1Unit;
                }
                if (comPara.MinHumiValue == Public.UnsedUpperSensor2(comPara) ||
                    comPara.MinHumiValue == Public.UnsedLowerSensor2(comPara) ||
                    comPara.Sensor2AlarmAviable == false)
                {
                    statue += "";
                }
                else if (comPara.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && comPara.SensorTypeTempDesc == T.@_("内置"))
                {
                    statue += "";//内置探头时，外置传感器参数不需打印
                }
                else
                {
                    statue += " / " + comPara.MinHumiDSC + (comPara.MinHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                table.AddCell(new Paragraph(statue, defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("停止时间") + ":", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                fontpara = new Paragraph("");
                fontpara.Add(new Chunk(comPara.LastRecordTIimeDSC, defaultfont));
                table.AddCell(fontpara);
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("平均值") + ":", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                statue = "";
                if (comPara.AverageTemValue == Public.UnsedUpperSensor1(comPara) ||
                    comPara.AverageTemValue == Public.UnsedLowerSensor1(comPara))
                {
                    statue += Default.NotApplicable;
                }
                else
                {
                    statue += comPara.AverageTemDSC + Public.Sensor1Unit;
                }
                if (comPara.AverageHumiValue == Public.UnsedUpperSensor2(comPara) ||
                    comPara.AverageHumiValue == Public.UnsedLowerSensor2(comPara) ||
                    comPara.Sensor2AlarmAviable == false)
                {
                    statue += "";
                }
                else if (comPara.ModelValue == (int)Parameters.Models.EU4C_LARGE_1P && comPara.SensorTypeTempDesc == T.@_("内置"))
                {
                    statue += "";//内置探头时，外置传感器参数不需打印
                }
                else
                {
                    statue += " / " + comPara.AverageHumiDSC + (comPara.AverageHumiDSC == Default.NotApplicable ? "" : Public.Sensor2Unit);
                }
                table.AddCell(new Paragraph(statue, defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("记录时长") + ":", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                // The elapsed time is shortened the same way as the record interval.
                table.AddCell(new Paragraph(getShortTimeDHMS(comPara.ElapsedTimeDesc), defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph("MKT:", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                if (comPara.MKTValue == Public.UnsedUpperSensor1(comPara) ||
                    comPara.MKTValue == Public.UnsedLowerSensor1(comPara))
                {
                    table.AddCell(new Paragraph(Default.NotApplicable, defaultfont));
                }
                else
                {
                    table.AddCell(new Paragraph(comPara.MKTDSC + Public.Sensor1Unit, defaultfont));
                }
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("数据总数") + ": ", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                // This is the record count reported by the device. The count two cells below is
                // the number of rows actually loaded into RecordDT, so the two values can differ.
                table.AddCell(new Paragraph(comPara.RecordsNumberActual.ToString(), defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                // Only the first two characters of the sensor-1 name are used in this label. A
                // name shorter than two characters throws, and the exception makes the method
                // return false.
                table.AddCell(new Paragraph(T.@_("报警时间") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                table.AddCell(new Paragraph(comPara.FirstTiggeredTempDSC, defaultfont));
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph(T.@_("数据点数") + ": ", 参数标签));
                table.DefaultCell.Colspan = 3;   //合并3列
                table.AddCell(new Paragraph(comPara.RecordDT.Rows.Count.ToString(), defaultfont));
                if (ListPar[0].Sensor2AlarmAviable == true)
                {
                    table.DefaultCell.Colspan = 2;   //合并2列
                    table.AddCell(new Paragraph(T.@_("报警时间") + "(" + Public.Sensor2Name + "):", 参数标签));
                    table.DefaultCell.Colspan = 3;   //合并3列
                    table.AddCell(new Paragraph(ListPar[0].FirstTiggeredHumiDSC, defaultfont));
                }
                else
                {
                    table.DefaultCell.Colspan = 2;   //合并2列
                    table.AddCell(new Paragraph("", defaultfont));
                    table.DefaultCell.Colspan = 3;   //合并3列
                    table.AddCell(new Paragraph("", defaultfont));
                }
                // This closing empty pair completes the last 10-column row, so PdfPTable does not
                // drop the data-point count cells.
                table.DefaultCell.Colspan = 2;   //合并2列
                table.AddCell(new Paragraph("", defaultfont));
                table.DefaultCell.Colspan = 3;   //合并3列
                table.AddCell(new Paragraph("", defaultfont));

                //        PDF内容--表格		
                PdfPTable RecordTable = DataTablePDF4Post(smallblackfont, smallgreyfont, smallredfont, smallbluefont, smallgreenfont, normalredfont, comPara);
                //FDA签名
                PdfPTable signTable = signTablePdf(baseFont, comPara);
                //fda10列记录
                PdfPTable recentTable = new PdfPTable(4);
                recentTable = recentLogsTablePDF(baseFont, comPara);
                //        创建图表
                gif.ScaleAbsolute(480f, 300f);
                //        添加内容
                document.Add(tableAlarm);
                document.Add(table);
                //获取图表
                gif.SetAbsolutePosition(65, 80);
                document.Add(gif);
                // The record table always starts on its own page after the chart.
                document.NewPage();
                document.Add(RecordTable);
                // Signature pages are added only when the FDA module is on. The recent-log page is
                // added only when EltType is false.
                if (Public.EnableFDAModule == true)
                {
                    document.NewPage();
                    document.Add(signTable);
                    if (comPara.EltType == false)
                    {
                        document.NewPage();
                        document.Add(recentTable);
                    }
                }
                // Close writes the encrypted file and page counts. Returning true before this call
                // would leave the file incomplete.
                document.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
