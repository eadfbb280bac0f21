using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using LanroVel.Consts;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// Users, their permissions, the audit log and signatures.
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// SHA-256 of salt and password, as hex.
        /// </summary>
        public static string HashPassword(string rawPassword, string salt)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // Salt comes before the password, both in UTF-8; changing the order or the
                // encoding makes every stored hash fail to match.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + rawPassword));
                // BitConverter writes "AB-CD-..."; without the dashes, 32 bytes become 64
                // upper-case hex characters.
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        private static string newSalt()
        {
            // 16 random bytes give a salt of 32 hex characters.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return BitConverter.ToString(salt).Replace("-", "");
        }

        private static User toUser(DataRow r)
        {
            // Both times are parsed from text; AddUser and setPassword always write them, and a
            // NULL one would make DateTime.Parse throw.
            return new User
            {
                ID = Convert.ToInt32(r["id"]),
                Username = r["username"].ToString(),
                Fullname = r["fullname"].ToString(),
                Password = r["password"].ToString(),
                Salt = r["salt"].ToString(),
                Position = r["position"].ToString(),
                Type = r["type"].ToString(),
                Status = r["status"].ToString(),
                ChangedPwd = Convert.ToInt32(r["changed_pwd"]) == 1,
                CreatedAt = DateTime.Parse(r["created_at"].ToString()),
                ChangePwdTime = DateTime.Parse(r["change_pwd_time"].ToString())
            };
        }

        public List<User> GetAllUsers()
        {
            List<User> users = new List<User>();
            foreach (DataRow r in query("SELECT * FROM users ORDER BY id").Rows)
            {
                users.Add(toUser(r));
            }
            return users;
        }

        /// <summary>
        /// The user of that name, default(User) when there is none.
        /// </summary>
        public User GetUser(string username)
        {
            DataTable dt = query("SELECT * FROM users WHERE username = @p0", username);
            // username is UNIQUE, so at most one row matches.
            return dt.Rows.Count == 0 ? default(User) : toUser(dt.Rows[0]);
        }

        public bool HasAdmin()
        {
            return Convert.ToInt32(scalar("SELECT COUNT(*) FROM users WHERE type = @p0", DB.Const.USER_TYPE_ADMIN)) > 0;
        }

        /// <summary>
        /// Adds the user with its RawPassword hashed under a new salt.
        /// </summary>
        public bool AddUser(User user)
        {
            string salt = newSalt();
            string now = DateTime.Now.ToString(Default.DBDateTimeFormat);
            // @p7 is used twice, so created_at and change_pwd_time get the same time. A name
            // already taken breaks UNIQUE and throws rather than returning false.
            return execute("INSERT INTO users (username, fullname, password, salt, position, type, status, changed_pwd, created_at, change_pwd_time) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 0, @p7, @p7)",
                user.Username, user.Fullname, HashPassword(user.RawPassword, salt), salt, user.Position, user.Type, DB.Const.USER_STATUS_ACTIVE, now) > 0;
        }

        /// <summary>
        /// Saves name, position and type, and the password when RawPassword is given.
        /// </summary>
        public bool UpdateUser(User user)
        {
            // The row is found by username, so the name itself cannot be changed here; the result
            // is false when no user has it.
            bool ok = execute("UPDATE users SET fullname = @p1, position = @p2, type = @p3 WHERE username = @p0",
                user.Username, user.Fullname, user.Position, user.Type) > 0;
            if (ok && !string.IsNullOrEmpty(user.RawPassword))
            {
                // 1 marks the password as changed, unlike a reset.
                ok = setPassword(user.Username, user.RawPassword, 1);
            }
            return ok;
        }

        /// <summary>
        /// Sets the password back to rawPassword; the user has then not changed it.
        /// </summary>
        public bool ResetUserPassword(string username, string rawPassword)
        {
            return setPassword(username, rawPassword, 0);
        }

        private bool setPassword(string username, string rawPassword, int changed)
        {
            // Every new password gets a new salt. The failed-login count is zeroed with it.
            string salt = newSalt();
            return execute("UPDATE users SET password = @p1, salt = @p2, changed_pwd = @p3, change_pwd_time = @p4, failed_logins = 0 WHERE username = @p0",
                username, HashPassword(rawPassword, salt), salt, changed, DateTime.Now.ToString(Default.DBDateTimeFormat)) > 0;
        }

        public bool SetUserStatus(string username, string status)
        {
            // Every status change also zeroes the failed-login count.
            return execute("UPDATE users SET status = @p1, failed_logins = 0 WHERE username = @p0", username, status) > 0;
        }

        /// <summary>
        /// Counts one more failed login in a row and gives the count.
        /// </summary>
        public int AddLoginFailure(string username)
        {
            execute("UPDATE users SET failed_logins = failed_logins + 1 WHERE username = @p0", username);
            // For an unknown user no row is updated, scalar gives null, and Convert.ToInt32(null)
            // is 0.
            return Convert.ToInt32(scalar("SELECT failed_logins FROM users WHERE username = @p0", username));
        }

        public void ResetLoginFailures(string username)
        {
            execute("UPDATE users SET failed_logins = 0 WHERE username = @p0", username);
        }

        /// <summary>
        /// The user's permissions, keyed by Permissions names.
        /// </summary>
        public Dictionary<string, string> GetUserPermissions(int userId)
        {
            Dictionary<string, string> permissions = new Dictionary<string, string>();
            foreach (DataRow r in query("SELECT name FROM permissions WHERE user_id = @p0", userId).Rows)
            {
                // The name serves as both key and value, so the dictionary is used as a set; the
                // primary key (user_id, name) keeps names unique.
                permissions[r["name"].ToString()] = r["name"].ToString();
            }
            return permissions;
        }

        public void AddUserLog(string username, string action, string details)
        {
            execute("INSERT INTO user_logs (created_at, username, action, details) VALUES (@p0, @p1, @p2, @p3)",
                DateTime.Now.ToString(Default.DBDateTimeFormat), username, action, details);
        }

        /// <summary>
        /// The user's audit rows since the recording parameterID was stored.
        /// </summary>
        public List<UserLog> GetUserLogs(string username, int parameterID)
        {
            List<UserLog> logs = new List<UserLog>();
            // The times are compared as text, which orders correctly only while DBDateTimeFormat
            // sorts like time. An id with no store row gives '', which matches every log of the
            // user.
            DataTable dt = query("SELECT * FROM user_logs WHERE username = @p0 AND created_at >= IFNULL((SELECT created_at FROM store WHERE parameters_id = @p1), '') ORDER BY id",
                username, parameterID);
            foreach (DataRow r in dt.Rows)
            {
                logs.Add(new UserLog
                {
                    CreatedAt = DateTime.Parse(r["created_at"].ToString()),
                    Username = r["username"].ToString(),
                    Action = r["action"].ToString(),
                    Details = r["details"].ToString()
                });
            }
            return logs;
        }

        public List<SignInfo> GetAllSignInfos(int parameterID)
        {
            List<SignInfo> signs = new List<SignInfo>();
            foreach (DataRow r in query("SELECT * FROM sign_infos WHERE parameters_id = @p0 ORDER BY idx", parameterID).Rows)
            {
                signs.Add(new SignInfo
                {
                    Index = Convert.ToInt32(r["idx"]),
                    Username = r["username"].ToString(),
                    Fullname = r["fullname"].ToString(),
                    Meaning = r["meaning"].ToString(),
                    Time = DateTime.Parse(r["time"].ToString())
                });
            }
            return signs;
        }
    }
}
