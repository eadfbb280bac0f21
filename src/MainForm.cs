using System;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// The main window: a menu, the screens shown in pnlContainer, and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            this.Text = T._("温湿度记录仪");
            menuDevice.Text = T._("设备");
            menuData.Text = T._("数据");
            menuSystem.Text = T._("系统");
            menuExit.Text = T._("退出");
            initUsb();
            initSettings();
            initCom();
            initData();
            initFda();
            initComSettings();
        }

        /// <summary>
        /// Shows a screen in pnlContainer; the screens shown before stay there hidden, so each
        /// keeps its state until it is shown again.
        /// </summary>
        public void ShowInContainer(Form form)
        {
            foreach (Control control in pnlContainer.Controls)
            {
                if (control != form)
                {
                    control.Hide();
                }
            }
            if (!pnlContainer.Controls.Contains(form))
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                pnlContainer.Controls.Add(form);
            }
            form.Show();
            form.BringToFront();
        }

        /// <summary>
        /// Shows text in the status line.
        /// </summary>
        public void ShowStatus(string text)
        {
            lblStatus.Text = text;
        }

        /// <summary>
        /// Shows the main values of the logger found.
        /// </summary>
        public void ShowDeviceInfo(Parameters p)
        {
            lblDeviceInfo.Text = string.Join(Environment.NewLine + Environment.NewLine, new string[]
            {
                T._("型号") + ": " + p.ModelDesc,
                T._("序列号") + ": " + p.SerialNum,
                T._("状态") + ": " + p.DeviceStateDesc,
                T._("记录间隔") + ": " + p.IntervalDesc,
                T._("记录数量") + ": " + p.RecordsNumberActual,
                T._("电量") + ": " + p.BatteryDesc,
                T._("设备时间") + ": " + p.DeviceTime.ToString(Default.DateTimeFormat)
            });
        }

        /// <summary>
        /// Stores a downloaded recording and gives its parameters id.
        /// </summary>
        public int SaveRecording(Parameters p)
        {
            int id = Db.GetDb().AddHistoryRecord(p);
            string msg = string.Format(T._("{0} 下载数据成功"), p.ModelDesc + "_" + p.SerialNum);
            logger.Info(Actions.DOWNLOAD_DATA, msg);
            ShowStatus(msg);
            showStoredRecording(id);
            return id;
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
