/*
 * Draws the running header and footer of each PDF page as an iTextSharp page event, with fonts
 * picked once in the constructor by whether the current language is "zh" or "zh-TW". The first
 * page gets an image from the application's Resource folder, a rule and the creation time. Every
 * later page gets a rule, the creation time on the right and, from page 3 on, the time span of the
 * DataTable rows that page covers. Every footer draws a rule, "n/" and the file name, and places
 * the shared template tpl, which OnCloseDocument fills with the page total. tpl must hold a
 * template before the first page ends, because each footer adds it.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Windows.Forms;
using System.Data;


namespace RC
{
    /// <summary>
    /// Attached to a PdfWriter's page events, so iText calls OnStartPage and OnEndPage for each
    /// page and OnCloseDocument once when the document closes.
    /// </summary>
    public class HeaderEvent:PdfPageEventHelper
    {
        //Header Event
        //获取字体路径  
        private static string fontName = "arialbd.ttf";
        /// <summary>
        /// Full path of the font file named by fontName, inside the system Fonts folder; only
        /// basefontArialBS8Black loads it, for the page total.
        /// </summary>
        private static string fontPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), fontName);
        // 基础字体对象  
        public BaseFont bf = null;  
        // 利用基础字体生成的字体对象，一般用于生成中文文字  
        public Font font = null;  
        private  string fileNameStr;
        private  string websiteURL;
        /// <summary>
        /// Rows are read by position, and each needs a "Time" value that Convert.ToDateTime
        /// accepts; the first and last rows give the outer bounds of every range shown.
        /// </summary>
        private DataTable RC12DT;
        /// <summary>
        /// Set by a field initializer, so it is read once per instance before the constructor body;
        /// a later language change does not affect an existing handler.
        /// </summary>
        bool isAsiaFont = LanroVel.T.CurrLang == "zh" || LanroVel.T.CurrLang == "zh-TW";
        //font
        private iTextSharp.text.Font fontSimHeiS8Black;
        private iTextSharp.text.Font fontArialBS8Black = FontFactory.GetFont("Arial",8,iTextSharp.text.Font.BOLD,BaseColor.Black);
        private iTextSharp.text.Font FileReportFont;
        private iTextSharp.text.Font FileTimeFont;
        private iTextSharp.text.Font FileTimeFontArialFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0));
        /// <summary>
        /// Loaded with IDENTITY_H encoding and not embedded; it writes the page total into tpl.
        /// </summary>
        iTextSharp.text.pdf.BaseFont basefontArialBS8Black = iTextSharp.text.pdf.BaseFont.CreateFont(fontPath, iTextSharp.text.pdf.BaseFont.IDENTITY_H, false);
        /// <summary>
        /// F supplies the glyphs for the "zh" and "zh-TW" fonts at sizes 7, 8 and 24. For other
        /// languages the block below replaces those fonts with FontFactory fonts.
        /// </summary>
        public HeaderEvent(BaseFont F, string fileName, DataTable DT,string websiteURL)
        {
            bf = F;
            font = new Font(bf, 7);
            fileNameStr = fileName;
            RC12DT = DT;
            this.websiteURL = websiteURL;
            fontSimHeiS8Black = new Font(bf,8);
            FileReportFont = new Font(bf,24, 0, new BaseColor(0, 0, 255));
            FileTimeFont = new Font(bf,8, 0, new BaseColor(0, 0, 0));
            FileTimeFontArialFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0));
            // In this branch the date chunks use a regular weight (style 0), while the Asian
            // branch keeps the bold date font built just above.
            if (!isAsiaFont)
            {
                fontSimHeiS8Black = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.BOLD, BaseColor.Black);
                FileReportFont = FontFactory.GetFont("Arial", 24, iTextSharp.text.Font.BOLD, BaseColor.Blue);
                FileTimeFont = FontFactory.GetFont("Arial",8,iTextSharp.text.Font.BOLD,BaseColor.Black);
                FileTimeFontArialFont = FontFactory.GetFont("Arial", 8, 0, new BaseColor(0, 0, 0));
            }
        }

        /// <summary>
        /// Static, so all instances share one template; each page places the same object, and it is
        /// written only once at close, which lets earlier pages show a total that was unknown when
        /// they ended.
        /// </summary>
        public static iTextSharp.text.pdf.PdfTemplate tpl = null;
        // 页结束事件。在这个事件中加入的内容会在每一页的结尾附加。  
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            #region 内容线
            //绘制底线  
            PdfContentByte cb0 = writer.DirectContent;
            // SaveState and RestoreState keep the 1.5 line width from leaking into content drawn
            // later on the page.
            cb0.SaveState();
            cb0.SetLineWidth(1.5f);
           
            // From page 2 on, the rule runs 45 units below the top edge and both texts sit at 40
            // below it. On a page 842 tall that puts the rule at y 797 and the text baseline at
            // 802, just above it.
            if (writer.PageNumber > 1)
            {
                cb0.MoveTo(50, document.PageSize.Height - 45);
                cb0.LineTo(545, document.PageSize.Height - 45);
                cb0.Stroke();
                Paragraph p = new Paragraph("");
                p.Add(new Chunk(LanroVel.T._("文件创建于") + ":   ", fontSimHeiS8Black));
                // DateTime.Now is read again at each page end, so pages written across a clock
                // tick can show different creation times.
                p.Add(new Chunk(System.DateTime.Now.ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                // Pages 1 and 2 get an empty paragraph here, so the left side stays blank on page
                // 2.
                Phrase phrase = headStr4Post(writer.PageNumber);
                ColumnText.ShowTextAligned(cb0, Element.ALIGN_RIGHT, p,
                document.Right - 50 + document.LeftMargin, document.PageSize.Height - 40, 0);
                ColumnText.ShowTextAligned(cb0, Element.ALIGN_LEFT, phrase,
                document.Left + 50 + document.LeftMargin, document.PageSize.Height - 40, 0);
            }
            else
            {
                cb0.MoveTo(60, document.PageSize.Height - 68);
                cb0.LineTo(400, document.PageSize.Height - 68);
                cb0.Stroke();
                //报表抬头  

                iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resource\\belrerel.jpg");
                // Scaled to 120 by 40 with its bottom-left at 45, height-65, so the image spans up
                // to height-25, and the rule at height-68 runs 3 units below its bottom edge.
                jpg.ScaleAbsolute(120, 40);//图片宽定义  
                jpg.SetAbsolutePosition(45, document.PageSize.Height - 65);//图片绘画的起始坐标
                document.Add(jpg);

                Paragraph p = new Paragraph("");
                p.Add(new Chunk("  " + LanroVel.T._("文件创建于:") + "  ", FileTimeFont));
                p.Add(new Chunk(System.DateTime.Now.ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                // x starts 60 past the image's scaled width (120) from the left edge plus margin,
                // and y matches the image's bottom edge.
                ColumnText.ShowTextAligned(cb0, Element.ALIGN_LEFT, p,
                document.Left + jpg.ScaledWidth + 60 + document.LeftMargin, document.PageSize.Height - 65, 0);
            }
            cb0.RestoreState();

            #endregion

            #region 页尾
            //绘制底线  
            PdfContentByte cb = writer.DirectContent;
            cb.SaveState();
            #region 底部线
            cb.SetLineWidth(1.5f);
            // The footer rule spans x 50 to 545, the same span as the rule on later pages.
            cb.MoveTo(50, 45);
            cb.LineTo(545, 45);
            cb.Stroke();
            cb.RestoreState();
            #endregion

            #region 页脚显示
            //绘制信息  
            //分页
            Phrase pagePhrase = new Phrase("",fontArialBS8Black);
            // Right-aligned to end at width/2 - 3, the same x where tpl is placed, so the total
            // follows the slash: page 3 of 7 reads "3/" then "7".
            Phrase pagePhrase1 = new Phrase(writer.PageNumber.ToString() + "/", fontArialBS8Black);
            Paragraph p1 = new Paragraph("");
            p1.Add(new Chunk(LanroVel.T._("文件名") + ":   ", FileTimeFont));
            p1.Add(new Chunk(fileNameStr, FileTimeFontArialFont));
            // document.Bottom includes the bottom margin; with a margin of 80, y is 50, just above
            // the rule at 45.
            float y = document.Bottom-30;
            cb.AddTemplate(tpl, document.PageSize.Width / 2 - 3, y);
            ColumnText.ShowTextAligned(cb, Element.ALIGN_LEFT, pagePhrase,  
            document.Left + 50 + document.LeftMargin, y, 0);
            ColumnText.ShowTextAligned(cb, Element.ALIGN_RIGHT, pagePhrase1,  
            document.PageSize.Width / 2 - 3, y, 0);

            // Right-aligned so the file name ends 60 units inside the right edge, shifted by the
            // left margin.
            ColumnText.ShowTextAligned(cb, Element.ALIGN_RIGHT, p1,  
            document.Right - 60 + document.LeftMargin, y, 0);
            #endregion
            #endregion
        }
        // 在每页开始的时候。  
        public override void OnStartPage(PdfWriter writer, Document document)
        {
            writer.PageCount = writer.PageNumber-1;//出现页码与实际页面有一个扰动，没找出问题，只好用简单方式来解决；  
        }

        // 在document对象的close方法执行之后执行。  
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            //添加总页数模板  
            tpl.BeginText();
            // Size 8 matches the "n/" phrase, so both halves of the page counter look alike.
            tpl.SetFontAndSize(basefontArialBS8Black, 8);
            // Writes the page count into the template, so each page footer shows the same total.
            // At close the writer's page number is already that of the page after the last.
            tpl.ShowText(((writer.PageNumber - 1).ToString()));
            tpl.EndText();
            tpl.ClosePath();
        }


        /// <summary>
        /// Splits the rows into blocks of 600, starting at page 2: page p covers rows (p-2)*600 to
        /// (p-2)*600+599, with the end cut to the last row. With 1000 rows, page 3 starts at 600,
        /// and since 1199 ≥ 1000 it ends at row 999. Under 600 rows every page shows the full
        /// range. Any exception, such as an empty table, returns " ".
        /// </summary>
        private string headStr(int pageNumber)
        {
            try
            {
                int dataBeginIndex = 600;
                StringBuilder sb = new StringBuilder();
                if (RC12DT.Rows.Count < 600)
                {
                    sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                }
                else
                {
                    if ((pageNumber - 2) * dataBeginIndex + dataBeginIndex - 1 >= RC12DT.Rows.Count)
                    {
                        sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                    }
                    else
                    {
                        sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * dataBeginIndex + dataBeginIndex - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                    }
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return " ";
            }
        }
        /// <summary>
        /// Splits the rows into blocks of 400, starting at page 3: page p covers rows (p-3)*400 to
        /// (p-3)*400+399, with the end cut to the last row. With 1000 rows, page 5 starts at 800
        /// and ends at 999. On page 6, Rows[1200] throws before any chunk is added, so the catch
        /// returns an empty paragraph.
        /// </summary>
        private Paragraph headStr4Post(int pageNumber)
        {
            Paragraph paragraph = new Paragraph("");
            try
            {
                int postPages = 3;
                if (pageNumber < postPages)
                {
                    return new Paragraph("");
                }

                int dataBeginIndex = 400;
                StringBuilder sb = new StringBuilder();
                // Under 400 rows the full first-to-last range is built for any page; the check
                // below then leaves only page 3 showing it.
                if (RC12DT.Rows.Count < 400)
                {
                    sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                    paragraph.Add(new Chunk(LanroVel.T._("从") + " ", fontSimHeiS8Black));
                    paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                    paragraph.Add(new Chunk(" " + LanroVel.T._("至") + " ", fontSimHeiS8Black));
                    paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                }
                else
                {
                    if ((pageNumber - postPages) * dataBeginIndex + dataBeginIndex - 1 >= RC12DT.Rows.Count)
                    {
                        sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                        paragraph.Add(new Chunk(LanroVel.T._("从") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                        paragraph.Add(new Chunk(" " + LanroVel.T._("至") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                    }
                    else
                    {
                        sb.Append(LanroVel.T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat) + LanroVel.T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex + dataBeginIndex - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat));
                        paragraph.Add(new Chunk(LanroVel.T._("从") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                        paragraph.Add(new Chunk(" " + LanroVel.T._("至") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[(pageNumber - postPages) * dataBeginIndex + dataBeginIndex - 1]["Time"]).ToString(LanroVel.Consts.Default.DateTimeFormat), FileTimeFontArialFont));
                    }
                }
                // Blanks pages whose block starts past the row count: with 100 rows, page 3 gives
                // 0 and keeps its text, but page 4 gives 400 > 100 and returns empty.
                if ((pageNumber - postPages) * 400 > RC12DT.Rows.Count)
                {
                    return new Paragraph("");
                }
                return paragraph;
            }
            catch (Exception)
            {
                // Returns whatever chunks were added before the failure; an empty table throws at
                // Rows[0] before any Add, so the result is empty.
                return paragraph;
            }
        }

    }
}
