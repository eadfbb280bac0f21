using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LanroVel.Devices.Usb;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// The USB logger: found when it is plugged in or from the menu, its settings shown in the
    /// device panel, and the menu items of its jobs, each showing its result in the status line.
    /// </summary>
    public partial class MainForm
    {
        private UsbCommand usb;
        private System.Windows.Forms.Timer usbMonitor;

        private void initUsb()
        {
            usb = new UsbCommand();
            menuDevice.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem(T._("读取USB记录仪"), null, (s, e) => UsbFind()),
                new ToolStripMenuItem(T._("下载数据"), null, (s, e) => UsbDownload()),
                new ToolStripMenuItem(T._("启动记录"), null, (s, e) => UsbStart()),
                new ToolStripMenuItem(T._("停止记录"), null, (s, e) => UsbStop()),
                new ToolStripMenuItem(T._("固件升级"), null, menuUsbFirmware_Click),
                new ToolStripMenuItem(T._("设置位置信息"), null, menuUsbLocation_Click),
                new ToolStripMenuItem(T._("读取序列号"), null, (s, e) => UsbSerialNumber())
            });
            // The logger is looked for every second, and read when it comes in.
            usbMonitor = new System.Windows.Forms.Timer { Interval = 1000 };
            usbMonitor.Tick += (s, e) =>
            {
                if (usb.MonitorInsertOrOut() == 1)
                {
                    UsbFind();
                }
            };
            usbMonitor.Start();
            FormClosed += (s, e) => usb.CloseDevice();
        }

        /// <summary>
        /// Waits for the running operation to be done (or to fail), showing its progress in the
        /// status line; false when it did not finish in time.
        /// </summary>
        private bool usbWait(Func<bool> done, Dictionary<string, int> progress, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && !usb.Error && DateTime.Now < until)
            {
                if (progress != null)
                {
                    ShowStatus(string.Format("{0} {1}/{2}", T._("进度"), progress["CurrentNumber"], progress["TotalNumber"]));
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Opens the logger and reads its settings into the device panel; null when it cannot.
        /// </summary>
        public USBParameters UsbFind()
        {
            if (!usb.GetConnection())
            {
                ShowStatus(T._("未找到USB记录仪"));
                return null;
            }
            usb.GetParameter();
            if (!usbWait(() => usb.Flag, null, 5))
            {
                ShowStatus(T._("读取参数失败"));
                return null;
            }
            ShowDeviceInfo(usb.RcItem);
            ShowStatus(T._("读取参数成功"));
            return usb.RcItem;
        }

        /// <summary>
        /// Downloads the records (with the shock records, the location texts and the shadow
        /// records the logger holds), marks them read on the logger and stores the recording.
        /// </summary>
        public bool UsbDownload()
        {
            USBParameters p = UsbFind();
            if (p == null)
            {
                return false;
            }
            if (p.ShockAvailableAvailable && p.ShockCount > 0)
            {
                usb.GetShockRecord(p);
                usbWait(() => usb.Flag, usb.ShockRecordProgress, 30);
            }
            if (p.GeographicInfoCount > 0)
            {
                usb.GetGeographicInfoRecord(p);
                usbWait(() => usb.Flag, usb.GeographicInfosProgress, 30);
            }
            usb.GetRecord(p, p.ShadowNumber > 0);
            if (!usbWait(() => usb.Flag, usb.TransmissionProgress, 600))
            {
                ShowStatus(T._("下载数据失败") + " " + usb.Message);
                return false;
            }
            usb.ReadCompleteFlag(p);
            usbWait(() => p.ReadDataCompleted, null, 2);
            SaveRecording(p);
            return true;
        }

        public bool UsbStart()
        {
            if (UsbFind() == null)
            {
                return false;
            }
            usb.SetStart(usb.RcItem);
            return usbDone(usbWait(() => usb.Flag, null, 5), T._("启动成功"), T._("启动失败"));
        }

        public bool UsbStop()
        {
            if (UsbFind() == null)
            {
                return false;
            }
            usb.StopDeviceWork(usb.RcItem);
            if (usb.Error)
            {
                ShowStatus(T._("只有在记录状态下才可停止记录"));
                return false;
            }
            // The logger's answer to the stop is let through before the settings are read again.
            Thread.Sleep(300);
            return usbDone(true, T._("停止成功"), T._("停止失败"));
        }

        /// <summary>
        /// Shows the result of a job and, after a success, the logger's settings as they are now.
        /// </summary>
        private bool usbDone(bool ok, string success, string failure)
        {
            if (ok && UsbFind() != null)
            {
                ShowStatus(success);
                return true;
            }
            ShowStatus(failure);
            return false;
        }

        private void menuUsbFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Firmware(*.bin)|*.bin|*.*|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                UsbFirmwareUpdate(dialog.FileName);
            }
        }

        public bool UsbFirmwareUpdate(string fileName)
        {
            if (UsbFind() == null)
            {
                return false;
            }
            usb.FirmwareUpdate(usb.RcItem, File.ReadAllBytes(fileName));
            bool ok = usbWait(() => usb.Flag, usb.FirmwareUpdateProgress, 600);
            ShowStatus(ok ? T._("固件升级成功") : T._("固件升级失败"));
            return ok;
        }

        private void menuUsbLocation_Click(object sender, EventArgs e)
        {
            string text = Microsoft.VisualBasic.Interaction.InputBox(T._("位置信息"), T._("设置位置信息"), "", -1, -1);
            if (text != "")
            {
                UsbSetLocation(text);
            }
        }

        /// <summary>
        /// Adds a location text on the logger; the texts end with a NUL.
        /// </summary>
        public bool UsbSetLocation(string text)
        {
            if (UsbFind() == null)
            {
                return false;
            }
            usb.SetGeographicInfo(usb.RcItem, text + "\0");
            return usbDone(usbWait(() => usb.Flag, null, 5), T._("设置位置信息成功"), T._("设置位置信息失败"));
        }

        public string UsbSerialNumber()
        {
            if (!usb.GetConnection())
            {
                ShowStatus(T._("未找到USB记录仪"));
                return "";
            }
            usb.GetSerialNumber();
            usbWait(() => usb.Flag, null, 5);
            ShowStatus(T._("序列号") + ": " + usb.SerialNumber);
            return usb.SerialNumber;
        }
    }
}
