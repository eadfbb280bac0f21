using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.WPF.Data;
using Xunit;

namespace LanroVel.Tests
{
    public class WpfTests
    {
        [Fact]
        public void ComSettingsSaveIsWrittenToTheLoggerAndReadBack()
        {
            Db db = TestEnv.FreshDb();
            logger.GetLogger(Db.Password);
            string port;
            Process socat = TestEnv.StartComLogger("42", out port);
            try
            {
                MainForm main = new MainForm();
                // The menu item finds the logger; the WPF screen cannot be made under Mono.
                main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
                    .Single(i => i.Text == T._("COM记录仪参数设置")).PerformClick();
                // The screen that cannot be made is reported as a message naming the missing
                // assembly.
                Assert.Contains(TestEnv.Messages, m => m.Contains("PresentationFramework"));

                // What the screen's Save hands over: the logger's settings, edited.
                COMParameters p = main.ComFind();
                p.IntervalValue = 600;
                p.UpperLimitTempValue[0] = 25;
                p.LowerLimitTempValue[0] = -5;
                p.TravelDesc = "Trip 8";
                p.SerialNum = "7000012346";
                p.ModelValue = 41;
                main.SaveComSettings(p, 0);
                // Last(), since the menu click above already added a message.
                Assert.Equal(T._("参数设置成功"), TestEnv.Messages.Last());
                // Read again from the logger over the port, not from the object that was saved.
                COMParameters back = main.ComFind();
                Assert.Equal(new object[] { 600, 25f, -5f, "Trip 8", "7000012346", 41 },
                    new object[] { back.IntervalValue, back.UpperLimitTempValue[0], back.LowerLimitTempValue[0], back.TravelDesc, back.SerialNum, back.ModelValue });
                // The save must also leave a CONFIGURE_DEVICE entry in the current user's log.
                Assert.Contains(db.GetUserLogs(Public.LoginUser.GetUserName(), 0), l => l.Action == "CONFIGURE_DEVICE");
            }
            finally
            {
                // In finally, so socat and its link are removed even when an assertion fails.
                TestEnv.StopComLogger(socat, port);
            }
        }

        [Fact]
        public void DeviceInfoCarriesTheLoggersValues()
        {
            COMParameters com = new COMParameters { ModelValue = 41, SerialNum = "6012345678", TravelDesc = "Trip", IntervalValue = 300, NewDeviceAddress = 7, RegulateTValue = 0.5f };
            com.UpperLimitTempValue[0] = 30;
            com.LowerLimitTempValue[0] = -10;
            com.UpperLimitHumiValue[0] = 80;
            com.LowerLimitHumiValue[0] = 20;
            DeviceInfo c = new DeviceInfo(com);
            // DeviceInfo gives numbers as double and the device address as a string.
            Assert.Equal(new object[] { "6012345678", "Trip", 300.0, "7", 0.5, 30.0, -10.0, 80.0, 20.0 },
                new object[] { c.SerialNumber, c.TravelDesc, c.Interval, c.DeviceAddress, c.RegulateTValue, c.HeightTemp1AlarmValue, c.LowerTemp1AlarmValue, c.HeightHumi1AlarmValue, c.LowerHumi1AlarmValue });

            // A USB logger with H1 and L1 set, H2/H3/L2 unused, humidity on with only its upper limit.
            USBParameters usb = new USBParameters { ModelValue = 4101, SerialNum = "TM0001100001", TravelNum = "7", Password = "", SensorTypeHumi = 1, IntervalValue = 60 };
            // Slots filled with the sensor's unused values must read as not enabled, with
            // ErrorValueSoftware as their value.
            usb.UpperLimitTempValue = new float[] { 8, Public.UnsedUpperSensor1(usb), Public.UnsedUpperSensor1(usb) };
            usb.LowerLimitTempValue = new float[] { 2, Public.UnsedLowerSensor1(usb), Public.UnsedLowerSensor1(usb) };
            usb.UpperLimitHumiValue[0] = 75;
            usb.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(usb);
            // A delay value of 3 is expected to show as "30".
            usb.AlarmDelayUpperTempValue[0] = 3;
            DeviceInfo u = new DeviceInfo(usb);
            Assert.Equal(new object[] { "TM0001100001", "7", 60.0, true, 8.0, false, (double)Default.ErrorValueSoftware, true, 75.0, false, "30" },
                new object[] { u.SerialNumber, u.TravelId, u.Interval, u.HeightTemp1AlarmEnable, u.HeightTemp1AlarmValue, u.HeightTemp2AlarmEnable, u.HeightTemp2AlarmValue,
                    u.HeightHumi1AlarmEnable, u.HeightHumi1AlarmValue, u.LowerHumi1AlarmEnable, u.HeightTemp1AlarmDelayTime });
        }

        /// <summary>
        /// Writes a template as the screens' Export buttons do.
        /// </summary>
        static string export(string xml)
        {
            string file = Path.Combine(Path.GetTempPath(), "LanroVelTests", Path.GetRandomFileName() + ".ecfg");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            StreamWriter sw = File.CreateText(file);
            sw.Write(new ParameterTemplate().TextEncrypt(xml, "ecfg"));
            // Closed here so the whole file is written before it is decoded.
            sw.Close();
            return file;
        }

        [Fact]
        public void SerialChecksAndTemplatesReadBackWhatTheScreensWrote()
        {
            string serial;
            Assert.True(DataProvider.SetUSBSerialNum("TM0001100001", 4101, out serial));
            Assert.False(DataProvider.SetUSBSerialNum("TM0000000001", 4101, out serial));
            Assert.True(DataProvider.SetCOMSerialNum("6012345678", 41, out serial));
            Assert.False(DataProvider.SetCOMSerialNum("5012345678", 41, out serial));
            // Besides the pattern checks above, a serial that is too short is refused.
            Assert.False(DataProvider.SetCOMSerialNum("60123", 41, out serial));

            // The USB screen's SaveTemplate: limits typed, the humidity boxes left empty.
            USBParameters usb = new USBParameters { Template = true, ModelValue = 4101, TravelNum = "7", TravelDesc = "Trip", IntervalType = 1, IntervalValue = 600, DelayTimeValue = 90, PasswordAllowValue = 1, Password = "123456" };
            usb.UpperLimitTempValue[0] = Public.UpperTempToSingle("8.5", usb);
            usb.LowerLimitTempValue[0] = Public.LowerTempToSingle("2", usb);
            // Empty humidity boxes give 300 and -300, and the template keeps those values.
            usb.UpperLimitHumiValue[0] = Public.UpperHumiToSingle("", usb);
            usb.LowerLimitHumiValue[0] = Public.LowerHumiToSingle("", usb);
            // The alarm type is kept even though its limit is left unset.
            usb.AlarmTypeUpperHumiValue[0] = 1;
            USBParameters u = DataProvider.USBDecodeEcfg(export(new ParameterTemplate().CreateXML(usb)));
            Assert.Equal(new object[] { 4101, "7", "Trip", 1, 600, 90, 1, "123456", 8.5f, 2f, 300f, -300f, 1 },
                new object[] { u.ModelValue, u.TravelNum, u.TravelDesc, u.IntervalType, u.IntervalValue, u.DelayTimeValue, u.PasswordAllowValue, u.Password,
                    u.UpperLimitTempValue[0], u.LowerLimitTempValue[0], u.UpperLimitHumiValue[0], u.LowerLimitHumiValue[0], u.AlarmTypeUpperHumiValue[0] });

            // The COM screen's SaveTemplate.
            COMParameters com = new COMParameters { ModelValue = 62, IntervalValue = 300, DelayTimeValue = 2, KeyToneAllowValue = 1, SensorTypeValue = 1, TravelDesc = "Trip", RegulateTValue = -0.5f };
            com.UpperLimitTempValue[0] = 25;
            com.LowerLimitHumiValue[0] = 30;
            COMParameters c = DataProvider.COMDecodeEcfg(export(new ParameterTemplate().CreateXML(com)));
            Assert.Equal(new object[] { 62, 300, 2, 1, 1, "Trip", -0.5f, 25f, 30f },
                new object[] { c.ModelValue, c.IntervalValue, c.DelayTimeValue, c.KeyToneAllowValue, c.SensorTypeValue, c.TravelDesc, c.RegulateTValue, c.UpperLimitTempValue[0], c.LowerLimitHumiValue[0] });
        }
    }
}
