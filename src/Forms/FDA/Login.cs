using System;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.FDA
{
    /// <summary>
    /// Login of the FDA module: at start, and again after the inactivity timeout.
    /// </summary>
    public partial class Login : Form
    {
        private Db db = Db.GetDb();

        public Login()
        {
            InitializeComponent();
            this.Text = T._("登录");
            lblUsername.Text = T._("用户名") + ":";
            lblPassword.Text = T._("密码") + ":";
            btnLogin.Text = T._("登录");
            btnCancel.Text = T._("取消");
        }

        /// <summary>
        /// Checks the user and password; on success the user is logged in.
        /// </summary>
        public bool TryLogin(string username, string password)
        {
            Models.User user = db.GetUser(username);
            // An unknown user gets the same message as a wrong password.
            if (string.IsNullOrEmpty(user.Username))
            {
                Message.ShowError(T._("用户名或密码错误"));
                return false;
            }
            // A locked user is refused before the password is checked, so no failure is counted.
            if (!user.CanLogin())
            {
                Message.ShowError(T._("用户 {0} 已被锁定", username));
                return false;
            }
            if (Db.HashPassword(password, user.Salt) != user.Password)
            {
                int failures = db.AddLoginFailure(username);
                // Administrators are never locked by failures, however many accumulate.
                if (failures >= Default.SecurityPolicy.MaxTryLoginCount && !user.IsAdmin())
                {
                    db.SetUserStatus(username, DB.Const.USER_STATUS_LOCK);
                    logger.Info(Actions.LOCK_USER, string.Format(T._("锁定用户 {0} 成功"), username));
                    Message.ShowError(T._("用户 {0} 已被锁定", username));
                }
                else
                {
                    Message.ShowError(T._("用户名或密码错误"));
                }
                return false;
            }
            // Expiry is checked only once the password matches. An expired password leaves the
            // failure count as it is.
            if (user.PwdExpired())
            {
                Message.ShowError(T._("密码已过期，请联系管理员重置密码"));
                return false;
            }
            // The failure count is reset only when the login succeeds.
            db.ResetLoginFailures(username);
            if (user.PwdWillExpire())
            {
                Message.ShowWarning(T._("密码将在 {0} 天后过期", user.PwdWillExpireDays()));
            }
            Public.LoginUser = user;
            logger.Info(Actions.SYSTEM_EVENT, T._("登录成功"));
            return true;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The username is trimmed but the password is taken as typed.
            if (TryLogin(txtUsername.Text.Trim(), txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A login asked after the inactivity timeout that ends without a user ends the program.
            if (Default.IsShowInactiveTimeoutLogin)
            {
                // The flag is cleared first, so a later login that closes without a user does not
                // exit the program.
                Default.IsShowInactiveTimeoutLogin = false;
                if (DialogResult != DialogResult.OK)
                {
                    Application.Exit();
                }
            }
        }
    }
}
