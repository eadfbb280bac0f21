using System;
using System.Windows.Forms;
using LanroVel.Consts;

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

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
