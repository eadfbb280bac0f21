using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using LanroVel.Consts;
using LanroVel.Models;
using Microsoft.Data.Sqlite;

namespace LanroVel
{
    /// <summary>
    /// The program's SQLite database: one file under the user's application data folder, its
    /// schema created when the file is new.
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// Where the file lies; set before the first GetDb to use another file.
        /// </summary>
        public static string DbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanroVel", "LanroVel.db");

        /// <summary>
        /// Password of the database file; the plain SQLite library used here takes none.
        /// </summary>
        public static string Password = string.Empty;

        private static Db db;

        private readonly string connectionString;

        static Db()
        {
            // The static constructor runs before any Db exists, so the native SQLite provider is
            // ready before the first connection.
            SQLitePCL.Batteries_V2.Init();
        }

        public Db()
        {
            // SQLite creates the file but not its folder; CreateDirectory does nothing when the
            // folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(DbPath));
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder { DataSource = DbPath };
            if (!string.IsNullOrEmpty(Password))
            {
                // The Password key is left out when Password is empty, so the default connection
                // string has none.
                builder.Password = Password;
            }
            connectionString = builder.ToString();
            // Runs on every construction. IF NOT EXISTS leaves existing tables as they are, so
            // columns added to this schema never reach an older file.
            createSchema();
        }

        public static Db GetDb()
        {
            // A new instance is made when DbPath no longer appears in the cached connection
            // string, that is, when the path was changed after the first GetDb.
            if (db == null || db.connectionString.IndexOf(DbPath, StringComparison.Ordinal) < 0)
            {
                db = new Db();
            }
            return db;
        }

        private void createSchema()
        {
            // ExecuteNonQuery runs all the statements in this text, one after another.
            execute(@"CREATE TABLE IF NOT EXISTS config (key TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS users (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT UNIQUE NOT NULL, fullname TEXT, password TEXT, salt TEXT,
  position TEXT, type TEXT, status TEXT, changed_pwd INTEGER DEFAULT 0, created_at TEXT, change_pwd_time TEXT, failed_logins INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS permissions (user_id INTEGER, name TEXT, PRIMARY KEY (user_id, name));
CREATE TABLE IF NOT EXISTS user_logs (id INTEGER PRIMARY KEY AUTOINCREMENT, created_at TEXT, username TEXT, action TEXT, details TEXT);
CREATE TABLE IF NOT EXISTS sign_infos (id INTEGER PRIMARY KEY AUTOINCREMENT, parameters_id INTEGER, idx INTEGER, username TEXT, fullname TEXT, meaning TEXT, time TEXT);
CREATE TABLE IF NOT EXISTS parameters (id INTEGER PRIMARY KEY AUTOINCREMENT, data BLOB);
CREATE TABLE IF NOT EXISTS store (id INTEGER PRIMARY KEY AUTOINCREMENT, parameters_id INTEGER, data_name TEXT, travel_number TEXT,
  record_count INTEGER, read_count INTEGER, max_value1 REAL, min_value1 REAL, max_value2 REAL, min_value2 REAL, started_at TEXT, created_at TEXT,
  signed INTEGER DEFAULT 0, warning INTEGER DEFAULT 0, cloud_upload_status INTEGER DEFAULT 0, temp_unit TEXT, sensor1Type TEXT, sensor2Type TEXT,
  sensor2_available INTEGER);");
        }

        private SqliteConnection open()
        {
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private SqliteCommand command(SqliteConnection connection, string sql, object[] args)
        {
            SqliteCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                // Argument i binds to @pi, so one argument can appear twice in the SQL, as AddUser
                // does with @p7. A null argument is bound as NULL.
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private int execute(string sql, params object[] args)
        {
            using (SqliteConnection connection = open())
            using (SqliteCommand cmd = command(connection, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private object scalar(string sql, params object[] args)
        {
            using (SqliteConnection connection = open())
            using (SqliteCommand cmd = command(connection, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        private DataTable query(string sql, params object[] args)
        {
            using (SqliteConnection connection = open())
            using (SqliteCommand cmd = command(connection, sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                // Load reads every row before the reader and the connection are disposed.
                dt.Load(reader);
                return dt;
            }
        }

        #region config

        public bool SaveConfig(string key, string value)
        {
            // An existing key is overwritten, not duplicated.
            return execute("INSERT OR REPLACE INTO config (key, value) VALUES (@p0, @p1)", key, value) > 0;
        }

        /// <summary>
        /// The saved value, "" for a key never saved.
        /// </summary>
        public string ReadConfig(string key)
        {
            object value = scalar("SELECT value FROM config WHERE key = @p0", key);
            // A stored NULL also gives "".
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        #endregion
    }
}
