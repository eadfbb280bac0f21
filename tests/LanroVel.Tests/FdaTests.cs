using System;
using System.Reflection;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Forms.FDA;
using LanroVel.Forms.FDA.User;
using LanroVel.Models;
using Microsoft.Data.Sqlite;
using Xunit;

namespace LanroVel.Tests
{
    public class FdaTests
    {
        private static T find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; a name that is not found throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs a form's event handler as its control would.
        /// </summary>
        private static void handle(Control form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty; a handler name that is not a private
            // instance method gives a NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static void fill(Form form, string username, string password)
        {
            find<TextBox>(form, "txtUsername").Text = username;
            find<TextBox>(form, "txtFullname").Text = username + " full";
            find<TextBox>(form, "txtPassword").Text = password;
            find<TextBox>(form, "txtConfirmPassword").Text = password;
        }

        private static Db start()
        {
            Db db = TestEnv.FreshDb();
            // Default.SecurityPolicy is static and LockAfterMaxTriesButNeverAdmin lowers
            // MaxTryLoginCount, so each test starts from the defaults.
            Default.SecurityPolicy = Conf.SecurityPolicy.Default();
            AddAdmin admin = new AddAdmin();
            fill(admin, "admin", "secret1");
            handle(admin, "btnSaveUser_Click");
            return db;
        }

        private static Manage select(string username)
        {
            Manage manage = new Manage();
            // The UserList and its grid share the name dgvUsers; searching inside the UserList
            // reaches the grid.
            DataGridView grid = find<DataGridView>(find<UserList>(manage, "dgvUsers"), "dgvUsers");
            // Reading Handle creates the form's window handle before the rows are walked.
            IntPtr handle = manage.Handle;
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Selects only the named user's row and clears every other selection.
                row.Selected = ((Models.User)row.Tag).Username == username;
            }
            return manage;
        }

        [Fact]
        public void FirstAdminThenLogin()
        {
            Db db = start();
            Assert.True(db.HasAdmin());
            Assert.True(db.GetUser("admin").IsAdmin());

            Login login = new Login();
            Assert.False(login.TryLogin("admin", "wrong1"));
            Assert.Contains("用户名或密码错误", TestEnv.Messages);
            Assert.True(login.TryLogin("admin", "secret1"));
            Assert.Equal("admin", Public.LoginUser.Username);
        }

        [Fact]
        public void AddEditLockUnlockAndReset()
        {
            Db db = start();
            AddUserForm add = new AddUserForm();
            bool added = false;
            add.EUserAdded += () => added = true;
            fill(add, "abc", "123456");
            handle(add, "btnAddUser_Click");
            Assert.Contains("用户名不能少于 5 个字符", TestEnv.Messages);
            Assert.False(added);
            find<TextBox>(add, "txtUsername").Text = "alice";
            find<TextBox>(add, "txtConfirmPassword").Text = "654321";
            handle(add, "btnAddUser_Click");
            Assert.Contains("两次输入的密码不一致", TestEnv.Messages);
            find<TextBox>(add, "txtConfirmPassword").Text = "123456";
            handle(add, "btnAddUser_Click");
            Assert.True(added);
            Assert.Equal(DB.Const.USER_TYPE_USER, db.GetUser("alice").Type);

            EditUserForm edit = new EditUserForm("alice");
            handle(edit, "EditForm_Load");
            // fill set the full name from "abc", and only the username changed before the add
            // succeeded.
            Assert.Equal("abc full", find<TextBox>(edit, "txtFullname").Text);
            find<TextBox>(edit, "txtPosition").Text = "QA";
            handle(edit, "btnSaveUser_Click");
            Assert.Equal("QA", db.GetUser("alice").Position);
            Assert.True(new Login().TryLogin("alice", "123456"));

            Manage manage = select("alice");
            Assert.True(find<Button>(manage, "btnLock").Enabled);
            handle(manage, "btnLock_Click");
            Assert.Equal(DB.Const.USER_STATUS_LOCK, db.GetUser("alice").Status);
            Assert.False(new Login().TryLogin("alice", "123456"));
            handle(select("alice"), "btnUnlock_Click");
            Assert.Equal(DB.Const.USER_STATUS_ACTIVE, db.GetUser("alice").Status);

            using (SqliteConnection c = new SqliteConnection("Data Source=" + Db.DbPath))
            {
                c.Open();
                SqliteCommand cmd = c.CreateCommand();
                // Backdates the last password change so the expiry policy refuses the next login.
                cmd.CommandText = "UPDATE users SET change_pwd_time = '2000-01-01 00:00:00' WHERE username = 'alice'";
                cmd.ExecuteNonQuery();
            }
            Assert.False(new Login().TryLogin("alice", "123456"));
            Assert.Contains("密码已过期，请联系管理员重置密码", TestEnv.Messages);
            handle(select("alice"), "btnResetPassword_Click");
            string shown = TestEnv.Messages[TestEnv.Messages.Count - 1];
            // The reset message shows the new password after the full-width colon; without one,
            // IndexOf gives -1 and the whole message is tried.
            Assert.True(new Login().TryLogin("alice", shown.Substring(shown.IndexOf('：') + 1)));
        }

        [Fact]
        public void LockAfterMaxTriesButNeverAdmin()
        {
            Db db = start();
            db.AddUser(new Models.User { Username = "bobby", RawPassword = "123456", Type = DB.Const.USER_TYPE_USER });
            Default.SecurityPolicy.MaxTryLoginCount = 3;
            Login login = new Login();
            for (int i = 0; i < 3; i++)
            {
                Assert.False(login.TryLogin("bobby", "bad123"));
                // The admin fails as often as bobby but must stay active.
                Assert.False(login.TryLogin("admin", "bad123"));
            }
            Assert.Equal(DB.Const.USER_STATUS_LOCK, db.GetUser("bobby").Status);
            Assert.False(login.TryLogin("bobby", "123456"));
            Assert.Contains("用户 bobby 已被锁定", TestEnv.Messages);
            Assert.True(login.TryLogin("admin", "secret1"));

            Manage manage = select("admin");
            Assert.False(find<Button>(manage, "btnLock").Enabled);
            // Locking the admin is refused both by the disabled button and by LockUser.
            Assert.False(find<UserList>(manage, "dgvUsers").LockUser());
            Assert.Equal(DB.Const.USER_STATUS_ACTIVE, db.GetUser("admin").Status);
        }

        [Fact]
        public void PolicySavedAndReadBack()
        {
            Db db = TestEnv.FreshDb();
            Forms.FDA.SecurityPolicy page = new Forms.FDA.SecurityPolicy();
            handle(page, "SecurityPolicy_Load");
            Assert.Equal(5, find<NumericUpDown>(page, "nudMaxTryLoginCount").Value);
            find<NumericUpDown>(page, "nudMaxTryLoginCount").Value = 4;
            // 0 is accepted for the inactive timeout and read back below.
            find<NumericUpDown>(page, "nudInactiveTimeout").Value = 0;
            find<NumericUpDown>(page, "nudPasswordExpires").Value = 60;
            handle(page, "btnSave_Click");
            Assert.Equal(60, Default.SecurityPolicy.PasswordExpires);

            // A new page loads from storage, so these checks prove the save, not the first page's
            // state.
            page = new Forms.FDA.SecurityPolicy();
            handle(page, "SecurityPolicy_Load");
            Assert.Equal(4, find<NumericUpDown>(page, "nudMaxTryLoginCount").Value);
            Assert.Equal(0, find<NumericUpDown>(page, "nudInactiveTimeout").Value);
            Assert.Equal(60, find<NumericUpDown>(page, "nudPasswordExpires").Value);
        }

        [Fact]
        public void AuditRowsAndPermissions()
        {
            Db db = start();
            logger.GetLogger(Db.Password);
            Assert.True(new Login().TryLogin("admin", "secret1"));
            logger.Info(Actions.DOWNLOAD_DATA, "RC-4 downloaded");
            UserLog log = db.GetUserLogs("admin", 0).Find(l => l.Action == "DOWNLOAD_DATA");
            Assert.Equal("RC-4 downloaded", log.Details);

            db.AddUser(new Models.User { Username = "carol", RawPassword = "123456", Type = DB.Const.USER_TYPE_USER });
            // The FDA flag is static and changes the permission answers, so it is reset in
            // finally; with it off carol can sign.
            Public.EnableFDAModule = true;
            try
            {
                Assert.False(db.GetUser("carol").HasPermission(Permissions.DELETE_DATA.ToString()));
                Assert.False(db.GetUser("carol").CanSignData());
                Assert.True(Public.LoginUser.CanSignData());
            }
            finally
            {
                Public.EnableFDAModule = false;
            }
            Assert.True(db.GetUser("carol").CanSignData());
        }
    }
}
