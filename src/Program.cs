using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using LanroVel.Consts;
using System.Collections.Generic;
using LanroVel.Utils;
using LanroVel.Forms.FDA;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace LanroVel
{
    /// <summary>
    /// Entry point, single-instance guard, and the inactivity check that asks for login again.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Watches the application's message loop for user input and shows the login form after too
        /// long without any.
        /// </summary>
        public class MessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
            {
                // A timeout of zero turns the inactivity check off entirely.
                if (Default.SecurityPolicy.InactiveTimeout == 0)
                {
                    return false;
                }


                // Only keyboard and mouse input listed in messageFilters counts as activity;
                // timers, paint and other messages do not reset the clock.
                if (messageFilters.ContainsValue(msg.Msg))
                {
                    lastMessageTime = DateTime.Now;
                }

                // Until the first input arrives, lastMessageTime keeps its sentinel value and no
                // timeout is measured.
                if (lastMessageTime != Default.ZeroDateTime2)
                {
                    if ((DateTime.Now - lastMessageTime).TotalMinutes > Default.SecurityPolicy.InactiveTimeout)
                    {
                        // ShowDialog runs its own message loop, and that loop passes through this
                        // filter again. The flag makes sure only one login dialog opens even
                        // though messages keep coming while it is shown.
                        if (Default.IsShowInactiveTimeoutLogin == false)
                        {
                            Default.IsShowInactiveTimeoutLogin = true;
                            LanroVel.Forms.FDA.Login login = new LanroVel.Forms.FDA.Login();
                            login.ShowDialog();
                        }
                    }
                }


                // Returning false always lets the message continue to its control; the filter only
                // observes.
                return false;
            }
        }

        /// <summary>
        /// Starts at the sentinel meaning "no input seen yet".
        /// </summary>
        private static DateTime lastMessageTime = Default.ZeroDateTime2;
        /// <summary>
        /// Windows message codes that count as user activity. Only the values are checked; the
        /// names are labels.
        /// </summary>
        private static Dictionary<string, int> messageFilters = new Dictionary<string, int>()
        {
            {"WM_KEYDOWN", 0x100},
            {"WM_SYSKEYDOWN", 0x104},
            {"WM_MOUSEMOVE", 0x200}, 
            {"WM_LBUTTONDOWN", 0x201}, 
            {"WM_RBUTTONDOWN", 0x204}, 
            {"WM_MBUTTONDOWN", 0x207},
            {"WM_MOUSEWHEEL", 0x20A }
        };
        
        private static MessageFilter messageFilter = new MessageFilter();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Fixing the thread culture to en-US keeps number and date parsing and formatting the
            // same on every Windows locale; the interface language comes from T, not from this
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            Public.Arguments = args;
            Segment.loadSysConfig();
            Public.EnableFDAModule = Segment.FDAEnable;

            // Texts load before the single-instance check so the "already running" message below
            // is shown in the chosen language.
            T.LoadLang();

            Thread.Sleep(100);
            bool createdNew;
            // The mutex name is built from the per-user data path, so only one copy runs per user
            // and application path. Backslashes are replaced because Windows treats a backslash in
            // a mutex name as a namespace separator. The mutex is held until Main ends.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.UserAppDataPath.Replace(@"\", "_"), out createdNew);
            if (!createdNew)
            {
                Utils.Message.ShowInfo(T._("程序已经启动！"), true);//程序已经启动！
                Application.Exit();
                return;
            }


            initRegedit();

            // If the updater is present, it runs first and startup waits for it to exit, so the
            // main program never runs at the same time as an update of its own files.
            string m_FilePath = AppDomain.CurrentDomain.BaseDirectory + "Upgrade.exe";
            if (File.Exists(Path.Combine(m_FilePath)))
            {
                ProcessStartInfo si = new ProcessStartInfo
                {
                    FileName = m_FilePath,
                    Arguments = "LanroVel 0"                    
                };
                Process pro = Process.Start(si);
                if (pro != null)
                {
                    pro.WaitForExit();
                }
            }

            // Startup stops only when the update state is "2"; any other value, including an
            // unknown one, lets the program run.
            if (ifExecutionProgram() == false)
            {
                return;
            }

            try
            {
                // Handlers are attached before the database and main form are created, so failures
                // from then on reach handleException instead of ending the process silently.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);            
                Application.ThreadException += new ThreadExceptionEventHandler(threadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(unhandledException);                
                Db.GetDb();
                // The logger is opened with the database password, so Db.GetDb must run first.
                logger.GetLogger(Db.Password);
                Default.SecurityPolicy = Newtonsoft.Json.JsonConvert.DeserializeObject<Conf.SecurityPolicy>(Db.GetDb().ReadConfig("SecurityPolicy")) ?? Conf.SecurityPolicy.Default();
                if (Public.EnableFDAModule && Default.SecurityPolicy.InactiveTimeout > 0)
                {
                    AddMessageFilter();
                    Default.IsHookSystemMessage = true;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            catch (Exception e)
            {
                handleException(e);
            }

            // Releasing here frees the name as soon as the main form closes, so a new instance can
            // start.
            mutex.ReleaseMutex();
        }

        private static void threadException(object sender, ThreadExceptionEventArgs e)
        {
            handleException(e.Exception);
        }

        //Unhandled exceptions in winform application

        private static void unhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, in which case this passes null.
            handleException(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Shows the error to the user and logs it. A null exception gives a message with no
        /// details.
        /// </summary>
        private static void handleException(Exception ex)
        {
            string message = "";
            if (ex!=null)
            {
                 message = string.Format("{0}, {1}, {2} \r\n",
                    ex.GetType().Name, ex.Message, ex.StackTrace);
            }
            else
            {
                message = string.Format("{0} \r\n", ex);
            }
            
            Utils.Message.ShowError(message);
            logger.Debug(Actions.SYSTEM_EVENT, message);
        }

        /// <summary>
        /// The filter has an effect only after it is added, so the inactivity timeout applies only
        /// between AddMessageFilter and RemoveMessageFilter.
        /// </summary>
        public static void AddMessageFilter() 
        {
            Application.AddMessageFilter(messageFilter);
        }

        public static void RemoveMessageFilter()
        {
            Application.RemoveMessageFilter(messageFilter);
        }

        private static bool ifExecutionProgram()
        {
            readUpdateStateFromReg();
            switch (Public.UpdateStateValue)
            {
                case "0":
                    {
                        return true;
                    }
                case "1":
                    {
                        return true;
                    }
                case "2":
                    {
                        return false;
                    }
                default:
                    {
                        return true;
                    }
            }
        }

        private static void readUpdateStateFromReg() 
        { 
        
        }

        private static void initRegedit()
        {
            
        }


    }
}
