using System.Threading;
using System.Windows.Forms;
using LanroVel.Forms.Setting.USB;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// The settings screen of the USB logger: opened for the logger found, its Save written to
    /// the logger (with the clock and a format, as UsbCommand.SetParameter sends them), then the
    /// logger read back into the device panel and a fresh screen.
    /// </summary>
    public partial class MainForm
    {
        private Base usbSettings;

        private void initSettings()
        {
            menuDevice.DropDownItems.Add(new ToolStripMenuItem(T._("参数设置"), null, (s, e) => UsbSettings()));
        }

        /// <summary>
        /// Reads the logger and shows its settings screen; null when no logger answers.
        /// </summary>
        public Base UsbSettings()
        {
            USBParameters p = UsbFind();
            if (p == null)
            {
                return null;
            }
            // LoadParameters fills the lists of a screen once, so each reading gets a new screen.
            if (usbSettings != null)
            {
                pnlContainer.Controls.Remove(usbSettings);
                usbSettings.Dispose();
            }
            usbSettings = new Base();
            usbSettings.EShowSetParameters += usbSettings_EShowSetParameters;
            usbSettings.LoadParameters(p);
            ShowInContainer(usbSettings);
            return usbSettings;
        }

        private void usbSettings_EShowSetParameters(USBParameters p, int n)
        {
            // A logger pulled out since the screen was opened is not written to (SetParameter
            // would return before clearing Flag).
            bool ok = usb.GetConnection();
            if (ok)
            {
                usb.SetParameter(p);
                ok = usb.setParResult == 0 && usbWait(() => usb.Flag, null, 5);
            }
            string msg = string.Format(ok ? T._("{0} 设置参数成功") : T._("{0} 设置参数失败"), p.ModelDesc + "_" + p.SerialNum);
            if (ok)
            {
                logger.Info(Actions.CONFIGURE_DEVICE, msg);
            }
            else
            {
                logger.Error(Actions.CONFIGURE_DEVICE, msg);
            }
            // The logger's answer to the format is let through before the settings are read again.
            Thread.Sleep(300);
            if (UsbSettings() == null)
            {
                usbSettings.Enabled = true;
            }
            ShowStatus(msg);
        }
    }
}
