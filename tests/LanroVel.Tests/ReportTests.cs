/*
 * Builds two five-record recordings in code, one USB with a humidity sensor and one on a serial
 * port, stores them in a fresh database and drives the real forms. It tests the history list's
 * date filter and its details and delete buttons, and the data view's PDF and Excel export. The
 * static constructor copies the report images once, before any test runs. openHistory gives each
 * window test its main form and the stored ids, and that test closes the form at its end. The
 * export test reads the written files back with iTextSharp and NPOI and checks cells against
 * values that recording sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Models;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// History list, data view and reports, on a USB and a COM recording stored as a download
    /// stores them.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The reports read their images beside the running exe (Application.StartupPath), which
        /// under the test runner is the runner's folder: they are put there as they ship beside
        /// LanroVel.exe.
        /// </summary>
        static ReportTests()
        {
            string images = Path.Combine(Application.StartupPath, "Resource");
            Directory.CreateDirectory(images);
            // File.Copy with overwrite true, so a later run that finds the images already in the
            // runner's folder replaces them instead of throwing IOException.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource")))
            {
                File.Copy(file, Path.Combine(images, Path.GetFileName(file)), true);
            }
        }

        /// <summary>
        /// A USB logger with a humidity sensor, or an RC4HC on a serial port.
        /// </summary>
        static Parameters recording(bool usb)
        {
            // The cast to Parameters gives both branches of the conditional one type, which the
            // two derived types alone would not.
            Parameters p = usb ? (Parameters)new USBParameters { ModelValue = 0x2002, SensorTypeHumi = 1 } : new COMParameters { ModelValue = 42 };
            p.SerialNum = usb ? "U1" : "C1";
            p.TravelNum = "T1";
            p.IntervalValue = 600;
            p.AlarmModeTempValue = 1;
            p.UpperLimitTempValue[0] = 30;
            p.LowerLimitTempValue[0] = 0;
            p.UpperLimitHumiValue[0] = 80;
            p.LowerLimitHumiValue[0] = 20;
            // Records fall at start plus 0, 10, 20, 30 and 40 minutes with Value1 from 20.5 to
            // 24.5, so record number 3 holds 22.5 and number 5 holds 24.5; the Excel checks below
            // rely on exactly these values.
            DateTime start = DateTime.Now.Date.AddHours(-6);
            for (int i = 0; i < 5; i++)
            {
                DataRow r = p.RecordDT.NewRow();
                r["Id"] = i + 1;
                r["num"] = i + 1;
                r["Time"] = start.AddMinutes(i * 10);
                r["Value1"] = 20.5f + i;
                r["Value2"] = 50f;
                r["Mark"] = false;
                r["Pause"] = false;
                r["Stop"] = false;
                r["Illumination"] = "0";
                r["Vibration"] = 0f;
                p.RecordDT.Rows.Add(r);
            }
            // Set by hand to match the rows: five records, and 2400 seconds is the four 600-second
            // gaps between the first and the last. CalculateParameters runs last, once rows and
            // limits are in place.
            p.RecordsNumberActual = 5;
            p.ElapsedTimeDesc = Public.TimeToString(2400, false);
            p.CalculateParameters();
            return p;
        }

        static T find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; [0] throws IndexOutOfRangeException when no control
            // has that name, and the cast throws InvalidCastException when it has another type, so
            // a renamed control fails the test here.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A fresh database with a USB and a COM recording, the main window and its history list.
        /// </summary>
        static Forms.Query.Base openHistory(out MainForm main, out List<int> ids)
        {
            // The ids keep the order USB then serial; the export test relies on the first being
            // the USB recording.
            Db db = TestEnv.FreshDb();
            ids = new List<int> { db.AddHistoryRecord(recording(true)), db.AddHistoryRecord(recording(false)) };
            main = new MainForm();
            main.Show();
            // Every top item is cast to ToolStripMenuItem by the foreach, and every drop-down item
            // with the matching text is clicked.
            foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    if (item.Text == T._("历史数据"))
                    {
                        item.PerformClick();
                    }
                }
            }
            // Runs queued window messages before the panel is searched; Single throws unless
            // exactly one history view sits in pnlContainer.
            Application.DoEvents();
            return main.pnlContainer.Controls.OfType<Forms.Query.Base>().Single();
        }

        [Fact]
        public void HistoryListsTheRecordingsOfItsDatesOnly()
        {
            MainForm main;
            List<int> ids;
            Forms.Query.Base history = openHistory(out main, out ids);
            DataGridView grid = find<DataGridView>(history, "dgvStore");
            // Serial recording first, then USB, judged by the first two characters of each row's
            // data_name.
            Assert.Equal(new[] { "C1", "U1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["data_name"].Value.ToString().Substring(0, 2)));

            // A range from 60 to 40 days back excludes both recordings, made yesterday evening;
            // the count is checked right after, with no button pressed, so the grid must refresh
            // from the picker changes alone.
            find<DateTimePickerEx>(history, "dtpStartDatetime").Value = DateTime.Now.Date.AddDays(-60);
            find<DateTimePickerEx>(history, "dtpEndDatetime").Value = DateTime.Now.Date.AddDays(-40);
            Assert.Equal(0, grid.Rows.Count);
            // The three-month choice brings both recordings back into range.
            find<RadioButton>(history, "rbtnThreeMonth").Checked = true;
            Assert.Equal(2, grid.Rows.Count);
            main.Close();
        }

        [Fact]
        public void DetailsShowTheChosenRecordingsInTheDataView()
        {
            MainForm main;
            List<int> ids;
            Forms.Query.Base history = openHistory(out main, out ids);
            find<CheckBox>(history, "chkSelAllData").Checked = true;
            find<Button>(history, "btnShowDetail").PerformClick();

            Forms.DataChart.Base view = main.pnlContainer.Controls.OfType<Forms.DataChart.Base>().Single();
            Assert.True(view.Visible);
            Assert.False(history.Visible);
            // One captioned grid for each of the two selected recordings.
            Assert.Equal(2, view.Controls.Find("DataGridViewWithCaption", true).Length);
            Assert.NotNull(find<PictureBox>(view, "pbGraph").Image);

            // A download, once stored, shows in a new data view.
            main.SaveRecording(recording(false));
            // Single shows that the new data view replaces the old one rather than sitting beside
            // it.
            view = main.pnlContainer.Controls.OfType<Forms.DataChart.Base>().Single();
            // The caption pairs the serial-port recording's model name with its serial number C1.
            Assert.Equal("RC4HC (C1)", find<Label>(view, "lblCaption").Text);
            main.Close();
        }

        [Fact]
        public void DataViewWritesThePdfAndExcelReports()
        {
            Db db = TestEnv.FreshDb();
            List<int> ids = new List<int> { db.AddHistoryRecord(recording(true)), db.AddHistoryRecord(recording(false)) };
            string dir = Path.Combine(Path.GetTempPath(), "LanroVelTests");
            foreach (int id in ids)
            {
                string pdf = Path.Combine(dir, id + ".pdf");
                // Each recording gets its own data view and PDF, named by its id, so a later run
                // overwrites the same files.
                Assert.True(new Forms.DataChart.Base(db.GetParametersByIds(new List<int> { id }), new List<int> { id }).ExportPdf(pdf));
                PdfReader reader = new PdfReader(pdf);
                Assert.True(reader.NumberOfPages >= 2);
                // the header rule is stroked before the header text is written
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    // The page content is read as ASCII; the pattern finds a line-to operator l
                    // followed directly by a save-state q or begin-text BT, that is a drawn path
                    // with no stroke S between.
                    Assert.DoesNotMatch(@"\sl\s+(q|BT)\s", Encoding.ASCII.GetString(reader.GetPageContent(page)));
                }
            }

            string xls = Path.Combine(dir, "usb.xls");
            Assert.True(new Forms.DataChart.Base(db.GetParametersByIds(ids.Take(1).ToList()), ids.Take(1).ToList()).ExportExcel(xls));
            // The third record row is record number 3: number "3" as text in cell 0, Value1 20.5 +
            // 2 = 22.5 in cell 2 and Value2 50 in cell 3.
            IRow record = recordRows(new HSSFWorkbook(File.OpenRead(xls)).GetSheetAt(0)).ElementAt(2);
            Assert.Equal("3", record.GetCell(0).StringCellValue);
            Assert.Equal(22.5, record.GetCell(2).NumericCellValue);
            Assert.Equal(50, record.GetCell(3).NumericCellValue);

            string both = Path.Combine(dir, "both.xls");
            Assert.True(new Forms.DataChart.Base(db.GetParametersByIds(ids), ids).ExportExcel(both));
            // With both recordings, the second sheet is read; its fifth record row holds 24.5, the
            // fifth record's 20.5 + 4, in cells 2 and 6, and the number "5" as text in cell 4.
            record = recordRows(new HSSFWorkbook(File.OpenRead(both)).GetSheetAt(1)).ElementAt(4);
            Assert.Equal(24.5, record.GetCell(2).NumericCellValue);
            Assert.Equal("5", record.GetCell(4).StringCellValue);
            Assert.Equal(24.5, record.GetCell(6).NumericCellValue);
        }

        /// <summary>
        /// The rows after the records' header row (its first cell "序号").
        /// </summary>
        static IEnumerable<IRow> recordRows(ISheet sheet)
        {
            // Rows whose first cell is missing or holds another text are skipped, then Skip(1)
            // drops the header itself; with no header row the result is empty and ElementAt
            // throws.
            return sheet.Cast<IRow>().SkipWhile(r => r.GetCell(0) == null || r.GetCell(0).ToString() != T._("序号")).Skip(1);
        }

        [Fact]
        public void DeleteRemovesTheChosenRecordings()
        {
            MainForm main;
            List<int> ids;
            Forms.Query.Base history = openHistory(out main, out ids);
            find<CheckBox>(history, "chkSelAllData").Checked = true;
            find<Button>(history, "btnDelete").PerformClick();

            // The success message has to appear among the messages TestEnv collected.
            Assert.Contains(T._("删除成功"), TestEnv.Messages);
            Assert.Equal(0, find<DataGridView>(history, "dgvStore").Rows.Count);
            // Both the stored list and the recordings' parameters must be gone, not just the grid
            // rows.
            Assert.Equal(0, Db.GetDb().GetAllStoreData("").Rows.Count);
            Assert.Empty(Db.GetDb().GetParametersByIds(ids));
            main.Close();
        }
    }
}
