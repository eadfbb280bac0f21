using System;
using System.IO;
using LanroVel.Consts;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace LanroVel
{
    /// <summary>
    /// Audited actions.
    /// </summary>
    public enum Actions
    {
        SYSTEM_EVENT,
        CHANGE_SECURITY_POLICY,
        LOCK_USER,
        UNLOCK_USER,
        CHANGE_PASSWORD,
        DELETE_RECORD,
        DOWNLOAD_DATA,
        UPLOAD_DATA,
        CONFIGURE_DEVICE
    }

    /// <summary>
    /// The program's log: a file through NLog, and an audit row in the database for each call
    /// once GetLogger has opened it. Calls before GetLogger go to NLog alone.
    /// </summary>
    public static class logger
    {
        private static readonly Logger log = LogManager.GetLogger("LanroVel");
        private static Db auditDb;

        /// <summary>
        /// Opens the log file beside the database, and the audit table of the database that
        /// Db.GetDb opened with its password.
        /// </summary>
        public static void GetLogger(string password)
        {
            LoggingConfiguration config = new LoggingConfiguration();
            FileTarget file = new FileTarget("file")
            {
                FileName = Path.Combine(Path.GetDirectoryName(Db.DbPath), "logs", "${shortdate}.log"),
                Layout = "${longdate} ${level} ${message}"
            };
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, file);
            LogManager.Configuration = config;
            auditDb = Db.GetDb();
        }

        public static void Info(Actions action, string details)
        {
            write(LogLevel.Info, action, details);
        }

        public static void Error(Actions action, string details)
        {
            write(LogLevel.Error, action, details);
        }

        public static void Debug(Actions action, string details)
        {
            write(LogLevel.Debug, action, details);
        }

        private static void write(LogLevel level, Actions action, string details)
        {
            string username = Public.LoginUser.GetUserName();
            log.Log(level, "{0} {1}: {2}", username, action, details);
            try
            {
                if (auditDb != null)
                {
                    auditDb.AddUserLog(username, action.ToString(), details);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex, "audit row not written");
            }
        }
    }
}
