using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HidSharp;
using LanroVel.Consts;
using LanroVel.Forms.Setting.USB;
using LanroVel.Models;
using LanroVel.PreDefinedProfiles;
using Xunit;

namespace LanroVel.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// A control of the settings screen.
        /// </summary>
        static T ctl<T>(object form, string name)
        {
            // Reads a private field by name. If the field is renamed, GetField returns null and
            // the call throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void click(Base screen, string button)
        {
            // Calls the protected OnClick because PerformClick does nothing on a button that
            // cannot be selected, as on a screen never shown.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl<Button>(screen, button), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The settings of a temperature/humidity logger as DataFactory parses them.
        /// </summary>
        static USBParameters humidityLogger()
        {
            USBParameters p = new USBParameters { ModelValue = 0x3005, ProtocolVersion = 0x24, SerialNum = "TH2000000001", TravelNum = "", TravelDesc = "", DeviceStateValue = 9, BatteryValue = 4, SensorTypeValue = 11, SensorTypeHumi = 1, IntervalValue = 300, AlarmModeTempValue = 2, TimingStart = DateTime.Now };
            p.DeviceName = "Cold room";
            // 300 and -300 mark limits that are not set, as empty humidity boxes come back as 300
            // and -300 in WpfTests.
            p.UpperLimitTempValue = new float[] { 8, 300, 300 };
            p.LowerLimitTempValue = new float[] { 2, -300, 0 };
            p.UpperLimitHumiValue[0] = 300;
            p.LowerLimitHumiValue[0] = -300;
            return p;
        }

        static Base screen(USBParameters p)
        {
            Base screen = new Base();
            screen.LoadParameters(p);
            return screen;
        }

        [Fact]
        public void SettingsSavedOnTheScreenReachTheLoggerAndReadBack()
        {
            TestEnv.FreshDb();
            Segment.loadSysConfig();
            SimulatedLogger device = SimulatedLogger.Current = new SimulatedLogger();
            // Clearing this bit means a read-back PauseAllowValue of 1 can only come from this
            // save.
            device.Config[32] &= 0x7F; // pause not allowed
            using (MainForm form = new MainForm())
            {
                Base screen = form.UsbSettings();
                // The monitor has seen the logger (as one second after the program starts);
                // otherwise its first tick reads the logger again in the middle of the write.
                ctl<Devices.Usb.UsbCommand>(form, "usb").MonitorInsertOrOut();
                ctl<Controls.IntervalHMS>(screen, "intervalHMS1").Value = 600;
                ctl<TextBox>(screen, "txtTempAlarmValueH1").Text = "25.5";
                ctl<TextBox>(screen, "txtTempAlarmValueL1").Text = "-10";
                ctl<Controls.LabelComboBox>(screen, "lcbxStartMode").Text = T._("按键启动");
                ctl<Controls.LabelComboBox>(screen, "lcbxPauseAllow").Text = T._("允许");
                ctl<CheckBox>(screen, "chkCSV").Checked = true;
                ctl<TextBox>(screen, "txtDeviceName").Text = "Freezer 7";
                click(screen, "btnSave");

                Assert.Empty(TestEnv.Messages);
                // EndsWith, since the status text carries a prefix before the message.
                Assert.EndsWith(T._("设置参数成功"), ctl<ToolStripStatusLabel>(form, "lblStatus").Text);
                Assert.Equal(600, device.Interval);
                // Reads the settings back from the logger, not from the screen.
                USBParameters back = form.UsbFind();
                Assert.Equal(600, back.IntervalValue);
                Assert.Equal(new float[] { 25.5F, -10 }, new float[] { back.UpperLimitTempValue[0], back.LowerLimitTempValue[0] });
                Assert.Equal(new int[] { 1, 1, 1 }, new int[] { back.StartModelValue, back.PauseAllowValue, back.CsvAllowValue });
                Assert.Equal("Freezer 7", back.DeviceName);

                // a logger pulled out (and closed, as the monitor does): nothing is written, the
                // failure is shown and the screen can be used again
                screen = ctl<Base>(form, "usbSettings");
                device.PluggedIn = false;
                ctl<Devices.Usb.UsbCommand>(form, "usb").CloseDevice();
                ctl<Controls.IntervalHMS>(screen, "intervalHMS1").Value = 1200;
                click(screen, "btnSave");
                // The interval staying at 600 shows that nothing was written.
                Assert.Equal(600, device.Interval);
                Assert.EndsWith(T._("设置参数失败"), ctl<ToolStripStatusLabel>(form, "lblStatus").Text);
                Assert.True(screen.Enabled);
            }
        }

        [Fact]
        public void TemplateExportedThenImportedGivesTheSameSettings()
        {
            TestEnv.FreshDb();
            Base from = screen(humidityLogger());
            ctl<Controls.IntervalHMS>(from, "intervalHMS1").Value = 600;
            ctl<TextBox>(from, "txtTempAlarmValueH1").Text = "25.5";
            // Only H2 is ticked, so H3 keeps its unset 300 and the limits read back as {25.5, 30,
            // 300}.
            ctl<CheckBox>(from, "chkTempAlarmH2").Checked = true;
            ctl<TextBox>(from, "txtTempAlarmValueH2").Text = "30";
            ctl<CheckBox>(from, "chkHumiAlarmH1").Checked = true;
            ctl<TextBox>(from, "txtHumiAlarmValueH1").Text = "70";
            ctl<Controls.LabelComboBox>(from, "lcbxStartMode").Text = T._("按键启动");
            ctl<Controls.LabelComboBox>(from, "lcbxPauseAllow").Text = T._("允许");
            ctl<CheckBox>(from, "chkCSV").Checked = true;
            // A non-ASCII name checks that the template file keeps UTF-8 text.
            ctl<TextBox>(from, "txtDeviceName").Text = "冷库 A";
            USBParameters exported = from.saveTemplate();

            // exportClick's file, then inputClick's import into another screen
            string path = Path.Combine(Path.GetTempPath(), "LanroVelTests", Path.GetRandomFileName() + ".ecfg");
            ParameterTemplate template = new ParameterTemplate();
            // Uses the same "ecfg" key that decodeEcfg reads with.
            File.WriteAllText(path, template.TextEncrypt(template.CreateXML(exported), "ecfg"));
            Base to = screen(humidityLogger());
            // A private method reached by reflection; any exception it throws arrives wrapped in
            // TargetInvocationException.
            typeof(Base).GetMethod("assignmentFromTemplate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(to, new object[] { to.decodeEcfg(path) });
            USBParameters imported = to.saveTemplate();

            Assert.Equal(600, imported.IntervalValue);
            Assert.Equal(new float[] { 25.5F, 30, 300 }, imported.UpperLimitTempValue);
            // The lower limit was not touched, so it keeps the 2 that humidityLogger set.
            Assert.Equal(2F, imported.LowerLimitTempValue[0]);
            Assert.Equal(70F, imported.UpperLimitHumiValue[0]);
            Assert.Equal(1, imported.StartModelValue);
            Assert.Equal(1, imported.PauseAllowValue);
            Assert.Equal(1, imported.CsvAllowValue);
            Assert.Equal(2, imported.AlarmModeTempValue);
            // The time zone is never edited; this only checks that it carries over.
            Assert.Equal(exported.TimeZoneHour, imported.TimeZoneHour);
            Assert.Equal("冷库 A", ctl<TextBox>(to, "txtDeviceName").Text);
        }

        [Fact]
        public void ProfilesGiveTheirLimits()
        {
            // The key must match exactly, degree signs included, or the lookup throws
            // KeyNotFoundException.
            USBParameters col = ProfileHelper.ParshFromProfile(ProfileHelper.LoggerProfileKVs["COL Shipment (2°C-8°C)"]);
            Assert.Equal(new float[] { 8, 2, 70, 30 }, new float[] { col.UpperLimitTempValue[0], col.LowerLimitTempValue[0], col.UpperLimitHumiValue[0], col.LowerLimitHumiValue[0] });
            Assert.Equal(new int[] { 300, 1, 1, 11 }, new int[] { col.IntervalValue, col.StartModelValue, col.StopModeSetByButtonValue, col.SensorTypeValue });
            USBParameters dfrz = ProfileHelper.ParshFromProfile(EProfile.DFRZShipment);
            Assert.Equal(new float[] { -60, -85 }, new float[] { dfrz.UpperLimitTempValue[0], dfrz.LowerLimitTempValue[0] });
            Assert.Equal(4, dfrz.SensorTypeValue);
        }

        [Fact]
        public void RefusedValuesAreNotSaved()
        {
            TestEnv.FreshDb();
            Base form = screen(humidityLogger());
            int saved = 0;
            // Counts each time the screen hands settings on; a refused save must leave this at 0.
            form.EShowSetParameters += (p, n) => saved++;
            ctl<TextBox>(form, "txtTempAlarmValueH1").Text = "95";
            click(form, "btnSave");
            Assert.Equal(0, saved);
            // 95 is above the bound of 90 named in the message, so it is refused.
            Assert.Equal(new[] { T._("温度") + T._("报警上限值应小于") + 90 }, TestEnv.Messages);

            // a limit that is no number is refused the same way
            TestEnv.Messages.Clear();
            ctl<TextBox>(form, "txtTempAlarmValueH1").Text = "-";
            click(form, "btnSave");
            Assert.Equal(0, saved);
            Assert.Equal(new[] { T._("报警值不可为空") }, TestEnv.Messages);

            // H3 opens only after H2: ticking H1 again leaves it closed while H2 is off
            ctl<CheckBox>(form, "chkTempAlarmH1").Checked = false;
            ctl<CheckBox>(form, "chkTempAlarmH1").Checked = true;
            Assert.False(ctl<CheckBox>(form, "chkTempAlarmH3").Enabled);

            // a device name is cut to 24 UTF-8 bytes as it is typed: eight of nine 3-byte characters
            TextBox name = ctl<TextBox>(form, "txtDeviceName");
            // Nine characters at 3 bytes each make 27 bytes, over 24; eight make exactly 24.
            name.Text = "一二三四五六七八九";
            Assert.Equal("一二三四五六七八", name.Text);
        }
    }
}
