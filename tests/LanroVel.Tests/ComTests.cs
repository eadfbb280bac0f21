using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using LanroVel.Consts;
using LanroVel.Devices.COM;
using LanroVel.Models;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// The COM logger jobs through MainForm and COMCommand, over a pseudo-terminal to the
    /// stand-in ComLogger that socat runs. Its records: temperature (-50 + 7i mod 400) / 10,
    /// humidity (300 + 3i mod 500) / 10, i = 0..233, every 5 minutes.
    /// </summary>
    public class ComTests : IDisposable
    {
        private Process socat;
        private string port;

        /// <summary>
        /// Starts a logger (ComLogger's arguments) on a free /dev/ttyUSB&lt;n&gt;.
        /// </summary>
        private void startLogger(string arguments)
        {
            // Stops any logger left running, so each test talks to a single fresh one.
            Dispose();
            socat = TestEnv.StartComLogger(arguments, out port);
        }

        public void Dispose()
        {
            if (socat != null)
            {
                TestEnv.StopComLogger(socat, port);
                socat = null;
            }
        }

        private COMCommand connect(string arguments)
        {
            startLogger(arguments);
            COMCommand com = new COMCommand(new COMParameters());
            com.PortNameList = new List<string> { port };
            return com;
        }

        private static void download(COMCommand com)
        {
            com.getRecords();
            // getRecords returns before the download ends; the flag is set on failure as well, as
            // WrongChecksumOrShortReplyFails relies on.
            while (!com.DownLoadFinishFlag)
            {
                Thread.Sleep(50);
            }
        }

        private MainForm freshForm()
        {
            TestEnv.FreshDb();
            // The logger started with "42" reports protocol version 32; "62" gives protocol 48.
            startLogger("42");
            return new MainForm();
        }

        [Fact]
        public void FindReadsTheLoggersSettings()
        {
            using (MainForm form = freshForm())
            {
                COMParameters p = form.ComFind();
                Assert.Equal("RC4HC", p.ModelDesc);
                Assert.Equal("RC00012345", p.SerialNum);
                Assert.Equal("Cold chain trip 7", p.TravelDesc);
                Assert.Equal(300, p.IntervalValue);
                Assert.Equal(234, p.RecordsNumberActual);
                Assert.Equal(2, p.DeviceStateValue);
                Assert.Equal(30F, p.UpperLimitTempValue[0]);
                Assert.Equal(-10F, p.LowerLimitTempValue[0]);
                Assert.Equal(80F, p.UpperLimitHumiValue[0]);
                Assert.Equal(20F, p.LowerLimitHumiValue[0]);
                Assert.Equal(32, p.ProtocolVersion);
            }
        }

        [Fact]
        public void DownloadStoresTheLoggersRecords()
        {
            using (MainForm form = freshForm())
            {
                Assert.True(form.ComDownload());
                Db db = Db.GetDb();
                DataRow row = db.GetAllStoreData("").Rows.Cast<DataRow>().Single();
                Parameters p = db.GetParametersByIds(new List<int> { Convert.ToInt32(row["parameters_id"]) }).Single();
                DataRow[] records = p.RecordDT.Rows.Cast<DataRow>().ToArray();
                Assert.Equal(Enumerable.Range(0, 234).Select(i => (float)((-50 + i * 7 % 400) / 10.0)), records.Select(r => (float)r["Value1"]));
                Assert.Equal(Enumerable.Range(0, 234).Select(i => (float)((300 + i * 3 % 500) / 10.0)), records.Select(r => (float)r["Value2"]));
                // With the 300 s interval, record i is stamped start + 300i seconds; record 233 is
                // 69900 s after the start.
                Assert.Equal(Enumerable.Range(0, 234).Select(i => p.LoggerStartTimeValue.AddSeconds(300 * i)), records.Select(r => (DateTime)r["Time"]));
                // Temperature peaks at i = 57, where 7i mod 400 = 399 gives 34.9, and bottoms at i
                // = 0 with -5.0.
                Assert.Equal(34.9, Convert.ToDouble(row["max_value1"]), 3);
                Assert.Equal(-5.0, Convert.ToDouble(row["min_value1"]), 3);
                // The 34.9 peak is above the 30 upper limit read by FindReadsTheLoggersSettings,
                // and the row is expected to carry warning 1.
                Assert.Equal(1, Convert.ToInt32(row["warning"]));
            }
        }

        [Fact]
        public void StopAndClockSyncChangeTheLoggersState()
        {
            using (MainForm form = freshForm())
            {
                Assert.True(form.ComStop());
                Assert.Equal(1, form.ComFind().DeviceStateValue);
                // Stopped, the logger's clock must run at least 59 minutes behind, so the range
                // check after the sync shows the sync set it.
                Assert.True(form.ComFind().DeviceTime < DateTime.Now.AddMinutes(-59));
                Assert.True(form.ComSyncClock());
                Assert.InRange(form.ComFind().DeviceTime, DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(1));
            }
        }

        [Fact]
        public void SettingsAndTripTextAreWritten()
        {
            COMCommand com = connect("42");
            Assert.True(com.Connection());
            COMParameters p = com.ComItem;
            p.IntervalValue = 5;
            // An interval of 5 is refused with the range message; 5400 is accepted below.
            Assert.False(com.SetParameterCommand(p));
            Assert.Equal(T._("记录间隔值超出允许范围"), com.Message);
            p.IntervalValue = 5400;
            p.UpperLimitTempValue[0] = 25.5F;
            p.LowerLimitTempValue[0] = -12.5F;
            p.UpperLimitHumiValue[0] = 70F;
            p.RegulateTValue = -0.5F;
            Assert.True(com.SetParameterCommand(p));
            Assert.True(com.SetTravelDSC("Trip 8"));
            // Reconnecting reads the settings back from the logger, so the checks below see what
            // it stored, not p.
            Assert.True(com.Connection());
            p = com.ComItem;
            Assert.Equal(5400, p.IntervalValue);
            Assert.Equal(25.5F, p.UpperLimitTempValue[0]);
            Assert.Equal(-12.5F, p.LowerLimitTempValue[0]);
            Assert.Equal(70F, p.UpperLimitHumiValue[0]);
            Assert.Equal(-0.5F, p.RegulateTValue);
            Assert.Equal("Trip 8", p.TravelDesc);
            // New settings start a new trip on the logger.
            Assert.Equal(0, p.RecordsNumberActual);
        }

        [Fact]
        public void Protocol48LoggerSendsItsExtraBlockAndLongerSettings()
        {
            COMCommand com = connect("62");
            Assert.True(com.Connection());
            COMParameters p = com.ComItem;
            Assert.Equal(48, p.ProtocolVersion);
            Assert.Equal(49, p.SensorTypeValue);
            Assert.Equal(34.9F, p.MaxTemValue);
            Assert.Equal(234, p.CycelRecordSum);
            download(com);
            Assert.Equal(234, com.ComItem.RecordDT.Rows.Count);
            // Humidity peaks at i = 166, where 3i mod 500 = 498 gives 79.8.
            Assert.Equal(79.8F, com.ComItem.MaxHumiValue);
            p = com.ComItem;
            p.StroageModelValue = 1;
            p.MaxMinValueType = 2;
            Assert.True(com.SetParameterCommand(p));
            Assert.True(com.Connection());
            Assert.Equal(1, com.ComItem.StroageModelValue);
            Assert.Equal(2, com.ComItem.MaxMinValueType);
        }

        [Fact]
        public void WrongChecksumOrShortReplyFails()
        {
            // With a wrong checksum the connection fails; with a short reply it succeeds and only
            // the download fails.
            COMCommand com = connect("42 checksum 6");
            Assert.False(com.Connection());
            Assert.Equal("Connect Fail", com.Message);
            com = connect("42 short 2");
            Assert.True(com.Connection());
            download(com);
            Assert.False(com.DownLoadSuccessFlag);
            Assert.Equal(T._("读取数据失败"), com.Message);
        }
    }
}
