using System;
using System.Threading;
using System.Runtime.InteropServices;


namespace LanroVel.Utils
{
    public class CheckNetwork
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        public extern static bool InternetGetConnectedState(out int conState, int reader);

        public static event Action<bool> NetworkChanged;

        private static bool _isNetworkConnected;

        public static bool IsNetworkConnected
        {
            get { return CheckNetwork._isNetworkConnected; }
            set
            {
                if (CheckNetwork._isNetworkConnected != value)
                {
                    CheckNetwork._isNetworkConnected = value;
                    if (NetworkChanged != null) NetworkChanged(CheckNetwork._isNetworkConnected);
                }
            }
        }


        /// <summary>
        /// 启动监听
        /// </summary>
        public static void Run()
        {
            // A background thread, so it does not keep the process alive at exit. Each Run call
            // starts another loop.
            Thread thre = new Thread(_listen) { IsBackground = true };
            thre.Start();
        }

        private static void _listen()
        {
            while (true)
            {
                int con;
                // The event is raised only on a change, from this background thread; handlers that
                // touch the UI must marshal to it.
                IsNetworkConnected = InternetGetConnectedState(out con, 0);

                // Polled once per second.
                Thread.Sleep(1000);//1s
            }

        }
    }
}
