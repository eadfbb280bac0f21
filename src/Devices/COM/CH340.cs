namespace LanroVel.Devices.COM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Device notice callback of CH341PT.DLL: the argument carries the device index and the event.
    /// </summary>
    public delegate void CH341PT_NOTIFY_ROUTINE(int iDevIndexAndEvent);

    /// <summary>
    /// Wraps the vendor driver library CH341PT.DLL and User32; every call fails at load time if
    /// CH341PT.DLL is not found beside the program or on the search path.
    /// </summary>
    internal class CH340
    {
        /// <summary>
        /// 设置设备通知.
        /// 该通知将在指定设备插入/拔出时发生.
        /// 调用该函数成功后,QueryIO 方法实际返回设备状态.
        /// 仅用于 Windows98/2000/XP, 该函数在 Windows NT 中无用.
        /// </summary>
        /// <param name="iDeviceID">单个字母盘符或设备 ID, 为空则监视所有设备</param>
        /// <param name="dt">指向通知回调函数的指针, 为 NULL 则取消通知</param>
        /// <returns>如果函数成功返回 TRUE, 否则返回 FALSE</returns>
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtSetDevNotify(string iDeviceID, CH341PT_NOTIFY_ROUTINE dt);

        /// <summary>
        /// 判断端口名称是否为CH340，即端口的厂商是CH340
        /// </summary>
        /// <param name="iPortName">端口名称，如：COM6</param>
        /// <returns>true-CH340,false-其他厂商</returns>
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtNameIsCH341(string iPortName);

        /// <summary>
        /// PostMessage queues the message and returns at once without waiting for the window, so it
        /// can be called from a device notice callback; zero means the post failed.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(
            System.IntPtr hWnd,   // handle of destination window
            int Msg,              // message to send
            int wParam,           // first message parameter
            int lParam            // second message parameter
            );
    }
}
