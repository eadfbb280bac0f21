using System;
using System.Linq;
using System.Threading;
using HidSharp;

namespace LanroVel.Services.USB.Hid
{
    /// <summary>
    /// The USB logger over HID (HidSharp): opens it, sends each command as an output report and
    /// raises DataReceived with each input report that a read thread takes from it.
    /// </summary>
    public class hid
    {
        /// <summary>
        /// Whether a logger is open; the program talks to one logger at a time.
        /// </summary>
        public static bool deviceOpened;

        public event EventHandler<report> DataReceived;

        private readonly DeviceID device;
        private HidDevice current;
        private HidStream stream;
        private int lastCount;

        public hid(DeviceID device)
        {
            this.device = device;
        }

        private HidDevice[] devices()
        {
            return DeviceList.Local.GetHidDevices(device.VendorID, device.ProductID).ToArray();
        }

        /// <summary>
        /// Opens the logger unless it is open: 0 when it was open, 1 when it is opened now, 2 when
        /// none is plugged in, 3 when it cannot be opened.
        /// </summary>
        public int CheckDevicePresent()
        {
            if (deviceOpened && stream != null)
            {
                return 0;
            }
            HidDevice found = devices().FirstOrDefault();
            if (found == null)
            {
                return 2;
            }
            HidStream opened;
            if (!found.TryOpen(out opened))
            {
                return 3;
            }
            opened.ReadTimeout = Timeout.Infinite;
            current = found;
            stream = opened;
            deviceOpened = true;
            new Thread(() => readLoop(found, opened)) { IsBackground = true }.Start();
            return 1;
        }

        /// <summary>
        /// Reads input reports until the stream closes. Each read gives the report id and the
        /// report; the report is passed on as it came, whatever its length.
        /// </summary>
        private void readLoop(HidDevice from, HidStream opened)
        {
            byte[] buffer = new byte[from.GetMaxInputReportLength()];
            try
            {
                while (true)
                {
                    int count = opened.Read(buffer);
                    byte[] data = new byte[Math.Max(count - 1, 0)];
                    Array.Copy(buffer, 1, data, 0, data.Length);
                    DataReceived?.Invoke(this, new report(buffer[0], data));
                }
            }
            catch (Exception)
            {
                close(opened);
            }
        }

        /// <summary>
        /// Sends a report; what names the operation in the log when the logger cannot take it
        /// (it is then closed).
        /// </summary>
        public void Write(report r, string what)
        {
            HidStream opened = stream;
            try
            {
                byte[] buffer = new byte[current.GetMaxOutputReportLength()];
                buffer[0] = r.reportID;
                Array.Copy(r.reportBuff, 0, buffer, 1, Math.Min(r.reportBuff.Length, buffer.Length - 1));
                opened.Write(buffer);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, what + ": " + ex.Message);
                close(opened);
            }
        }

        /// <summary>
        /// Polled to notice the logger being plugged in or pulled out: 1 when one appeared since
        /// the last call, 2 when one went (the open one is closed), 0 when nothing changed.
        /// </summary>
        public int MonitorDevice()
        {
            int count = GetDeviceCount();
            int change = count > lastCount ? 1 : count < lastCount ? 2 : 0;
            lastCount = count;
            if (change == 2)
            {
                Dispose();
            }
            return change;
        }

        public int GetDeviceCount()
        {
            return devices().Length;
        }

        public void Dispose()
        {
            close(stream);
        }

        private void close(HidStream opened)
        {
            if (opened == null)
            {
                return;
            }
            opened.Dispose();
            if (opened == stream)
            {
                stream = null;
                deviceOpened = false;
            }
        }
    }
}
