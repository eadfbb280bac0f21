using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroVel.Tests
{
    /// <summary>
    /// Each test's own database file, and the message boxes it was shown.
    /// </summary>
    public static class TestEnv
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Answer given to the message boxes that ask.
        /// </summary>
        public static DialogResult Answer = DialogResult.OK;

        public static Db FreshDb()
        {
            Db.DbPath = Path.Combine(Path.GetTempPath(), "LanroVelTests", Path.GetRandomFileName() + ".db");
            Messages.Clear();
            Answer = DialogResult.OK;
            Utils.Message.Show = (text, buttons, icon) => { Messages.Add(text); return Answer; };
            return Db.GetDb();
        }

        /// <summary>
        /// Starts the stand-in COM logger (with its arguments) under socat on a free
        /// /dev/ttyUSB&lt;n&gt;, which port gives.
        /// </summary>
        public static Process StartComLogger(string arguments, out string port)
        {
            int n = 40;
            while (File.Exists("/dev/ttyUSB" + n))
            {
                n++;
            }
            port = "/dev/ttyUSB" + n;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComLogger.exe");
            Process socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} \"EXEC:mono {1} {2}\"", port, exe, arguments)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(port); i++)
            {
                Thread.Sleep(50);
            }
            return socat;
        }

        public static void StopComLogger(Process socat, string port)
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(port);
        }
    }
}
