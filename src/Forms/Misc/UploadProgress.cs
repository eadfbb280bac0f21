using System;
using System.Windows.Forms;

namespace LanroVel.Forms.Misc
{
    /// <summary>
    /// Progress of a cloud upload, shown while HttpHelper.AutomaticUpload runs.
    /// </summary>
    public partial class UploadProgress : Form
    {
        public UploadProgress()
        {
            InitializeComponent();
            this.Text = T._("上传云平台");
        }

        /// <summary>
        /// Shows the records sent of the total; HttpHelper.EUploadProgress calls it from the
        /// upload thread.
        /// </summary>
        public void Progress(int value, int total)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, int>(Progress), value, total);
                return;
            }
            pbUpload.Maximum = total;
            pbUpload.Value = value;
            lblProgress.Text = string.Format("{0} / {1}", value, total);
        }
    }
}
