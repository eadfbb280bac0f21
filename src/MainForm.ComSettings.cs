using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanroVel.Models;
using Message = LanroVel.Utils.Message;
using ComSetting = LanroVel.WPF.UI.Setting.COM.UCSetting;

namespace LanroVel
{
    /// <summary>
    /// The COM logger's settings screen: the WPF UCSetting in an ElementHost, opened for the
    /// logger found; its Save is written to the logger, which is then read back.
    /// </summary>
    public partial class MainForm
    {
        private void initComSettings()
        {
            menuDevice.DropDownItems.Add(new ToolStripMenuItem(T._("COM记录仪参数设置"), null, menuComSettings_Click));
        }

        private void menuComSettings_Click(object sender, EventArgs e)
        {
            COMParameters p = ComFind();
            if (p == null)
            {
                return;
            }
            try
            {
                showComSettings(p);
            }
            catch (Exception ex)
            {
                // Where WPF is missing (Mono) the screen cannot be made: FileNotFoundException.
                Message.ShowError(ex.Message);
            }
        }

        private void showComSettings(COMParameters p)
        {
            ComSetting.GetParameters = p;
            ComSetting.ModelValue = p.ModelValue;
            ComSetting screen = new ComSetting();
            screen.EShowSetParameters += SaveComSettings;
            Form form = new Form { Text = T._("参数设置") };
            form.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = screen });
            ShowInContainer(form);
        }

        /// <summary>
        /// The settings screen's Save: writes the settings and, where they differ from the
        /// logger's, its trip text, serial number and model; audits it and reads the logger back.
        /// </summary>
        public void SaveComSettings(COMParameters p, int n)
        {
            // Read again: the screen edited the parameters it was given.
            if (!com.Connection())
            {
                Message.ShowError(com.Message);
                return;
            }
            COMParameters before = com.ComItem;
            bool done = com.SetParameterCommand(p);
            if (done && p.TravelDesc != before.TravelDesc)
            {
                done = com.SetTravelDSC(p.TravelDesc);
            }
            if (done && p.SerialNum != before.SerialNum)
            {
                done = com.SetSerialNumber(p.SerialNum);
            }
            if (done && p.ModelValue != before.ModelValue)
            {
                done = com.SetDeviceModel(p.ModelValue);
            }
            string result = done ? T._("参数设置成功") : com.Message;
            logger.Info(Actions.CONFIGURE_DEVICE, string.Format("{0} {1}: {2}", before.ModelDesc, before.SerialNum, result));
            ComFind();
            ShowStatus(result);
            Message.ShowInfo(result, true);
        }
    }
}
