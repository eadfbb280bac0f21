using System.Threading;
using System.Windows.Forms;
using LanroVel.Devices.COM;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// The COM (serial) logger: found on the CH340/CP210 ports, its settings shown in the device
    /// panel, and the menu items of its jobs, each showing its result in the status line.
    /// </summary>
    public partial class MainForm
    {
        private COMCommand com;

        private void initCom()
        {
            com = new COMCommand(new COMParameters());
            menuDevice.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripSeparator(),
                new ToolStripMenuItem(T._("读取COM记录仪"), null, (s, e) => ComFind()),
                new ToolStripMenuItem(T._("下载COM记录仪数据"), null, (s, e) => ComDownload()),
                new ToolStripMenuItem(T._("停止COM记录仪"), null, (s, e) => ComStop()),
                new ToolStripMenuItem(T._("同步COM记录仪时钟"), null, (s, e) => ComSyncClock())
            });
        }

        /// <summary>
        /// Connects to the first logger on the CH340/CP210 ports and shows its settings; null when
        /// there is none or it does not answer.
        /// </summary>
        public COMParameters ComFind()
        {
            com.PortNameList = com.SearchHardwareList();
            if (!com.Connection())
            {
                ShowStatus(com.PortNameList.Count == 0 ? T._("未找到COM记录仪") : T._("连接失败"));
                return null;
            }
            ShowDeviceInfo(com.ComItem);
            ShowStatus(T._("读取参数成功"));
            return com.ComItem;
        }

        /// <summary>
        /// Downloads the records, showing the progress in the status line, and stores the
        /// recording.
        /// </summary>
        public bool ComDownload()
        {
            if (ComFind() == null)
            {
                return false;
            }
            com.getRecords();
            // The download runs on its own thread only when the count was read and is not zero.
            if (com.Message == T._("读取数据失败") || com.DataPacketSum == 0)
            {
                ShowStatus(com.Message == T._("读取数据失败") ? com.Message : T._("没有数据"));
                return false;
            }
            while (!com.DownLoadFinishFlag)
            {
                ShowStatus(string.Format("{0} {1}/{2}", T._("下载数据"), com.CurrentNumber, com.DataRecordsTotal));
                Application.DoEvents();
                Thread.Sleep(20);
            }
            if (!com.DownLoadSuccessFlag)
            {
                ShowStatus(T._("下载数据失败") + " " + com.Message);
                return false;
            }
            SaveRecording(com.ComItem);
            return true;
        }

        public bool ComStop()
        {
            return ComFind() != null && comDone(com.stopLogger(), T._("停止成功"), T._("停止失败"));
        }

        /// <summary>
        /// Sets the logger's clock to this computer's time.
        /// </summary>
        public bool ComSyncClock()
        {
            return ComFind() != null && comDone(com.SetDeviceTime(), T._("时钟同步成功"), T._("时钟同步失败"));
        }

        /// <summary>
        /// Shows the result of a job and, after a success, the logger's settings as they are now.
        /// </summary>
        private bool comDone(bool ok, string success, string failure)
        {
            if (ok && ComFind() != null)
            {
                ShowStatus(success);
                return true;
            }
            ShowStatus(failure);
            return false;
        }
    }
}
