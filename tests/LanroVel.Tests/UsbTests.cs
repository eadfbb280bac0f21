/*
 * Drives MainForm's USB jobs against a simulated logger that freshForm puts in place, and checks
 * the results against the logger's own fields: serial number, interval, records, state, shocks and
 * location texts. Each test disposes its form through a using block. The private usb field,
 * reached by reflection, runs the shock and location reads, whose end the tests await by polling
 * its Flag up to 100 times at 50 ms, five seconds in all. The time zone test needs no logger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using HidSharp;
using LanroVel.Consts;
using LanroVel.Models;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// The USB logger jobs of MainForm, through UsbCommand, DataFactory and hid, on the simulated
    /// logger of the stand-in HidSharp.
    /// </summary>
    public class UsbTests
    {
        private SimulatedLogger logger;

        private MainForm freshForm()
        {
            TestEnv.FreshDb();
            Segment.loadSysConfig();
            // A new logger for each test, so a stop, added shocks or cleared locations never carry
            // into the next test; the field keeps the instance the assertions read.
            logger = SimulatedLogger.Current = new SimulatedLogger();
            MainForm form = new MainForm();
            // The monitor has seen the logger (as one second after the program starts), so its
            // first tick does not read the logger again in the middle of a job.
            usb(form).MonitorInsertOrOut();
            return form;
        }

        private static Devices.Usb.UsbCommand usb(MainForm form)
        {
            // GetField gives null when the field is renamed, and GetValue then throws
            // NullReferenceException.
            return (Devices.Usb.UsbCommand)typeof(MainForm).GetField("usb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ReadSettingsGivesWhatTheLoggerHolds()
        {
            using (MainForm form = freshForm())
            {
                USBParameters p = form.UsbFind();
                Assert.Equal(logger.SerialNumber, p.SerialNum);
                Assert.Equal("EFI-TH", p.ModelDesc);
                Assert.Equal(7, p.DeviceStateValue);
                Assert.Equal(logger.Interval, p.IntervalValue);
                Assert.Equal(logger.Records.Count, p.RecordsNumberActual);
                Assert.Equal(30F, p.UpperLimitTempValue[0]);
                Assert.Equal(logger.Records.Max(r => r.Temp), p.MaxTemValue);
                Assert.Equal(logger.Records.Min(r => r.Humi), p.MinHumiValue);
                Assert.Equal("Cold room 3", p.DeviceName);
                Assert.True(p.Sensor2AlarmAviable);
            }
        }

        [Fact]
        public void DownloadStoresTheLoggersRecords()
        {
            using (MainForm form = freshForm())
            {
                Assert.True(form.UsbDownload());
                Db db = Db.GetDb();
                DataRow row = db.GetAllStoreData("").Rows.Cast<DataRow>().Single();
                Assert.Equal((long)logger.Records.Count, Convert.ToInt64(row["read_count"]));
                Parameters p = db.GetParametersByIds(new List<int> { Convert.ToInt32(row["parameters_id"]) }).Single();
                Assert.Equal(logger.Records.Select(r => r.Time), p.RecordDT.Rows.Cast<DataRow>().Select(r => (DateTime)r["Time"]));
                Assert.Equal(logger.Records.Select(r => r.Temp), p.RecordDT.Rows.Cast<DataRow>().Select(r => (float)r["Value1"]));
                Assert.Equal(logger.Records.Select(r => r.Humi), p.RecordDT.Rows.Cast<DataRow>().Select(r => (float)r["Value2"]));
                // The simulated logger is configured two hours back with a start one minute later
                // and a 6 × 10 = 60 second interval, so it holds about 120 readings. Its 12 +
                // 20·sin(i/9) drops below zero from i = 35 (about −1.6), so the negative sign path
                // of the download is exercised.
                Assert.Contains(logger.Records, r => r.Temp < 0);
                Assert.True(p.ReadDataCompleted);
            }
        }

        [Fact]
        public void StopAndStartChangeTheLoggersState()
        {
            using (MainForm form = freshForm())
            {
                Assert.True(form.UsbStop());
                Assert.Equal(9, logger.State);
                // Only a logger that is recording can be stopped: nothing is sent.
                Assert.False(form.UsbStop());
                // The logger accepts a start when stopped (state 9) only if bit 6 of its
                // configuration byte 32 is set, which its constructor sets.
                Assert.True(form.UsbStart());
                Assert.Equal(7, logger.State);
                // The logger refuses a start while it records.
                Assert.False(form.UsbStart());
                Assert.Equal(7, logger.State);
            }
        }

        [Fact]
        public void ShortOrBlankRepliesAreDropped()
        {
            using (MainForm form = freshForm())
            {
                // A blank memory (model 0xFFFF) is no logger this program reads.
                logger.Config[0] = logger.Config[1] = 0xFF;
                Assert.Null(form.UsbFind());
                // Restores the big-endian model word 0x3005 the constructor wrote.
                logger.Config[0] = 0x30;
                logger.Config[1] = 0x05;
                Assert.NotNull(form.UsbFind());
                // Reports of another length than 64 bytes are dropped.
                logger.InputReportLength = 33;
                Assert.Null(form.UsbFind());
            }
        }

        [Fact]
        public void LocationTextsAreReadBackOnePerSlot()
        {
            using (MainForm form = freshForm())
            {
                // a logger whose location memory is zeros, so each text is followed by NULs
                Array.Clear(logger.Locations, 0, logger.Locations.Length);
                Assert.True(form.UsbSetLocation("Dock 4"));
                Assert.True(form.UsbSetLocation("Cold room 3"));
                USBParameters p = form.UsbFind();
                usb(form).GetGeographicInfoRecord(p);
                // If Flag never sets within five seconds the loop ends anyway and the assertion
                // fails on what was read so far.
                for (int i = 0; i < 100 && !usb(form).Flag; i++)
                {
                    Thread.Sleep(50);
                }
                Assert.Equal(new[] { "Dock 4", "Cold room 3" }, p.GeographicInfos);
            }
        }

        [Fact]
        public void ShockRecordsAreReadTwelveAPacket()
        {
            using (MainForm form = freshForm())
            {
                // Thirteen shocks, one more than a packet holds, so a second packet is needed.
                // Values 0.5 to 6.5 travel as tenths (5 to 65) and must read back as the same
                // float text.
                for (int i = 1; i <= 13; i++)
                {
                    logger.Shocks.Add(new KeyValuePair<int, float>(i, i / 2F));
                }
                USBParameters p = form.UsbFind();
                usb(form).GetShockRecord(p);
                for (int i = 0; i < 100 && !usb(form).Flag; i++)
                {
                    Thread.Sleep(50);
                }
                Assert.Equal(logger.Shocks.Select(s => s.Key + ":" + s.Value), p.ShockList.Select(s => s.ID + ":" + s.Value));
            }
        }

        [Fact]
        public void TimeZonesRoundTrip()
        {
            USBParameters p = new USBParameters();
            p.TimeZoneHour = p.timeZoneSectionHour("UTC-03:30");
            p.TimeZoneMintue = p.timeZoneSectionMin("UTC-03:30");
            Assert.Equal("UTC-03:30", p.TimeZoneDesc);
            Assert.Contains(p.TimeZoneDesc, p.TimeZoneCollection);
            DateTime local = new DateTime();
            // UTC+05:45 applied to 12:00 gives 17:45 local time.
            p.UTCToLocalTime(Convert.ToInt32(p.GetTimeZoneValueOrDSC(0, "UTC+05:45")), new DateTime(2024, 1, 1, 12, 0, 0), ref local);
            Assert.Equal(new DateTime(2024, 1, 1, 17, 45, 0), local);
            // The UTC-03:30 zone set above turns 12:00 into 08:30.
            Assert.Equal(new DateTime(2024, 1, 1, 8, 30, 0), Public.CalculateTimeZoneTime(p.TimeZoneDesc, new DateTime(2024, 1, 1, 12, 0, 0)));
        }
    }
}
