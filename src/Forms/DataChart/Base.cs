using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Models;
using LanroVel.Utils;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.DataChart
{
    /// <summary>
    /// The data view of one to ten recordings: their graph (SaveGraph) with its legend, the
    /// records of each in a table with a time filter, and the PDF and Excel reports.
    /// </summary>
    public partial class Base : Form
    {
        /// <summary>
        /// The recordings shown and their parameters ids, in the same order.
        /// </summary>
        List<Parameters> parameters;
        List<int> ids;

        List<DataGridViewWithCaption> tables = new List<DataGridViewWithCaption>();

        /// <summary>
        /// Where SaveGraph leaves the graph, and the JPEG copy of it that the reports take.
        /// </summary>
        static string graphPath = Path.Combine(Application.StartupPath, "tmp.bmp");
        static string picPath = Path.Combine(Application.StartupPath, "tmp.jpg");

        public Base(List<Parameters> parameters, List<int> ids)
        {
            InitializeComponent();
            TopLevel = false;
            this.parameters = parameters;
            this.ids = ids;
            loadLang();
            init();
        }

        private void loadLang()
        {
            btnExportPdf.Text = T._("导出PDF");
            btnExportExcel.Text = T._("导出Excel");
            lblFilter.Text = T._("时间") + ":";
            btnFilter.Text = T._("筛选");
            btnClearFilter.Text = T._("清除");
        }

        private void init()
        {
            dtpFilterStart.CustomFormat = Default.DateTimeFormat;
            dtpFilterEnd.CustomFormat = Default.DateTimeFormat;
            List<LableAndText> legends = new List<LableAndText> { lbtxt0, lbtxt1, lbtxt2, lbtxt3, lbtxt4, lbtxt5, lbtxt6, lbtxt7, lbtxt8, lbtxt9 };
            List<bool> shown = new List<bool>();
            legends.ForEach(l => shown.Add(true));
            // 0 temperature and humidity, 1 temperature, 3 two temperatures (Query names the
            // sensors before it raises EQueryDataLoaded).
            int showType = !parameters[0].Sensor2AlarmAviable ? 1 : Public.Sensor2Name == T._("温度2") ? 3 : 0;
            if (new SaveGraph(parameters, shown, legends, showType, 1000, 560).SaveBtmp())
            {
                using (FileStream fs = File.OpenRead(graphPath))
                using (Image image = Image.FromStream(fs))
                {
                    pbGraph.Image = new Bitmap(image);
                }
                pbGraph.Image.Save(picPath, ImageFormat.Jpeg);
                // libgdiplus leaves the JFIF density at 1:1 without a unit, which the Excel
                // reports take for 1 dpi when they size the picture: it is set to 96 dpi.
                byte[] jpeg = File.ReadAllBytes(picPath);
                if (Encoding.ASCII.GetString(jpeg, 6, 4) == "JFIF" && jpeg[13] == 0)
                {
                    jpeg[13] = 1;
                    jpeg[15] = 96;
                    jpeg[17] = 96;
                    File.WriteAllBytes(picPath, jpeg);
                }
            }

            DateTime start = DateTime.MaxValue;
            DateTime end = DateTime.MinValue;
            foreach (Parameters p in parameters)
            {
                DataGridViewWithCaption table = new DataGridViewWithCaption(p);
                table.AutoSize = false;
                flpTables.Controls.Add(table);
                tables.Add(table);
                if (p.RecordDT.Rows.Count > 0)
                {
                    start = new DateTime(Math.Min(start.Ticks, Convert.ToDateTime(p.RecordDT.Rows[0]["Time"]).Ticks));
                    end = new DateTime(Math.Max(end.Ticks, Convert.ToDateTime(p.RecordDT.Rows[p.RecordDT.Rows.Count - 1]["Time"]).Ticks));
                }
            }
            if (start <= end)
            {
                dtpFilterStart.Value = start;
                dtpFilterEnd.Value = end;
            }
            flpTables_Resize(flpTables, EventArgs.Empty);
            // The PDF reports describe one recording.
            btnExportPdf.Enabled = parameters.Count == 1;
        }

        /// <summary>
        /// The tables take the height of their panel.
        /// </summary>
        private void flpTables_Resize(object sender, EventArgs e)
        {
            tables.ForEach(t => t.Height = flpTables.ClientSize.Height - 25);
        }

        /// <summary>
        /// The tables show only the records between the two times.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "Time >= #{0:MM/dd/yyyy HH:mm:ss}# AND Time <= #{1:MM/dd/yyyy HH:mm:ss}#",
                dtpFilterStart.Value, dtpFilterEnd.Value);
            tables.ForEach(t => t.SetFilter(filter));
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            tables.ForEach(t => t.ClearFilter());
        }

        /// <summary>
        /// Writes the PDF report of the recording shown: ExportPdfSingleCom for a COM logger,
        /// ExportPdfSingleUsb4Post for a USB one. Font size 5 fits the 7.7 pt rows of the records
        /// table.
        /// </summary>
        public bool ExportPdf(string path)
        {
            ExportReport report = new ExportReport();
            report.parameterID = ids[0];
            string time = DateTime.Now.ToString(Default.DateTimeFormat);
            if (parameters[0] is COMParameters)
            {
                return report.ExportPdfSingleCom(parameters, path, string.Empty, 5, time, picPath);
            }
            return report.ExportPdfSingleUsb4Post(parameters, path, string.Empty, 5, time, picPath);
        }

        /// <summary>
        /// Writes the Excel report of the recordings shown: one recording's report, or the report
        /// of several side by side.
        /// </summary>
        public bool ExportExcel(string path)
        {
            ExportReport report = new ExportReport();
            report.parameterID = ids[0];
            if (parameters.Count > 1)
            {
                return report.ExportExcelMultiple(parameters, path, picPath);
            }
            return report.ExportExcelSingle(parameters[0], path, DateTime.Now.ToString(Default.DateTimeFormat), picPath);
        }

        private void btnExportPdf_Click(object sender, EventArgs e)
        {
            export("PDF|*.pdf", ".pdf", ExportPdf);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            export("Excel|*.xls", ".xls", ExportExcel);
        }

        /// <summary>
        /// Asks where to write the report, writes it and tells how it went.
        /// </summary>
        private void export(string filter, string extension, Func<string, bool> write)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filter;
                dialog.FileName = parameters[0].DataName + extension;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                bool written = write(dialog.FileName);
                Cursor = Cursors.Default;
                if (written)
                {
                    Message.ShowInfo(T._("导出成功"), true);
                }
                else
                {
                    Message.ShowError(T._("导出失败"));
                }
            }
        }
    }
}
