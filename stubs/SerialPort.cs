// A stand-in for System.IO.Ports.SerialPort when the program is built off Windows to run under
// Mono: Mono's SerialPort never raises DataReceived, throws on ReceivedBytesThreshold and fails
// to open a pseudo-terminal (it has no modem lines). Only the members COMCommand calls, over a
// Unix tty through libc: raw 8N1 at BaudRate, DataReceived from a thread that watches the bytes
// waiting.
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc", SetLastError = true)]
        private static extern int write(int fd, byte[] buffer, int count);
        [DllImport("libc")]
        private static extern int ioctl(int fd, int request, ref int value);
        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int cfsetspeed(byte[] termios, int speed);
        [DllImport("libc")]
        private static extern int tcflush(int fd, int queue);

        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        private const int FIONREAD = 0x541B, TIOCMBIS = 0x5416, TIOCMBIC = 0x5417, TIOCM_DTR = 2;

        private volatile int fd = -1;
        private volatile int openings;
        private bool dtrEnable;

        public SerialPort()
        {
            ReceivedBytesThreshold = 1;
        }

        public SerialPort(string portName) : this()
        {
            PortName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public int ReceivedBytesThreshold { get; set; }

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        /// <summary>
        /// Sets or clears the DTR line; a pseudo-terminal has none, so its refusal is ignored.
        /// </summary>
        public bool DtrEnable
        {
            get { return dtrEnable; }
            set
            {
                dtrEnable = value;
                if (IsOpen)
                {
                    int line = TIOCM_DTR;
                    ioctl(fd, value ? TIOCMBIS : TIOCMBIC, ref line);
                }
            }
        }

        /// <summary>
        /// The serial devices of /dev, as Mono lists them.
        /// </summary>
        public static string[] GetPortNames()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }.SelectMany(p => Directory.GetFiles("/dev", p)).ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            int handle = open(PortName, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (handle < 0)
            {
                throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ").");
            }
            byte[] termios = new byte[256];
            tcgetattr(handle, termios);
            cfmakeraw(termios);
            cfsetspeed(termios, BaudRate);
            tcsetattr(handle, 0, termios);
            fd = handle;
            DtrEnable = dtrEnable;
            new Thread(WatchReceived) { IsBackground = true }.Start(++openings);
        }

        /// <summary>
        /// Raises DataReceived while this opening of the port lasts and enough bytes wait. The
        /// opening is counted, not told by its handle: a port closed and opened again at once
        /// gets the same handle, and two watchers would read the same bytes.
        /// </summary>
        private void WatchReceived(object opening)
        {
            while (IsOpen && openings == (int)opening)
            {
                if (BytesToRead >= ReceivedBytesThreshold && DataReceived != null)
                {
                    DataReceived(this, null);
                }
                Thread.Sleep(5);
            }
        }

        public int BytesToRead
        {
            get
            {
                int count = 0;
                return IsOpen && ioctl(fd, FIONREAD, ref count) == 0 ? count : 0;
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            int n = read(fd, data, count);
            if (n < 0)
            {
                throw new IOException("Read failed (errno " + Marshal.GetLastWin32Error() + ").");
            }
            Array.Copy(data, 0, buffer, offset, n);
            return n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] data = buffer.Skip(offset).Take(count).ToArray();
            if (write(fd, data, count) != count)
            {
                throw new IOException("Write failed (errno " + Marshal.GetLastWin32Error() + ").");
            }
        }

        public void DiscardInBuffer()
        {
            tcflush(fd, 0);
        }

        public void DiscardOutBuffer()
        {
            tcflush(fd, 1);
        }

        public void Close()
        {
            int handle = fd;
            fd = -1;
            if (handle >= 0)
            {
                close(handle);
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
