using System;
using System.Windows.Forms;
using LanroVel.DB;
using T = LanroVel.T;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.FDA.User
{
    /// <summary>
    /// The user fields that AddAdmin, AddUserForm and EditUserForm share, with their checks and
    /// saving. The derived forms place the buttons and wire btnSaveUser.
    /// </summary>
    public partial class UserForm : Form
    {
        /// <summary>
        /// Raised after a user is added or saved.
        /// </summary>
        public event Action EUserAdded;

        private Db db = Db.GetDb();

        public UserForm()
        {
            InitializeComponent();
            lblUsername.Text = T._("用户名：");
            lblFullname.Text = T._("真实姓名：");
            lblPosition.Text = T._("职位：");
            lblPassword.Text = T._("密码：");
            lblConfirmPassword.Text = T._("确认密码：");
            lblUserType.Text = T._("账户类型：");
            rbtnAdmin.Text = T._("管理员");
            rbtnUser.Text = T._("普通用户");
            btnSaveUser.Text = T._("保存");
            btnCancel.Text = T._("取消");
        }

        /// <summary>
        /// Checks the fields against the rules of DB.Const; a new user's name must be free and its
        /// password is required, an edited user's password only when one is typed.
        /// </summary>
        protected bool CheckUserInfo(bool isNew)
        {
            string username = txtUsername.Text.Trim();
            if (username.Length < Const.USERNAME_MIN_LENGTH)
            {
                Message.ShowError(T._("用户名不能少于 {0} 个字符", Const.USERNAME_MIN_LENGTH));
                return false;
            }
            if (isNew && !string.IsNullOrEmpty(db.GetUser(username).Username))
            {
                Message.ShowError(T._("用户 {0} 已存在", username));
                return false;
            }
            if ((isNew || txtPassword.Text != "") && txtPassword.Text.Length < Const.PASSOWRD_MIN_LENGTH)
            {
                Message.ShowError(T._("密码不能少于 {0} 个字符", Const.PASSOWRD_MIN_LENGTH));
                return false;
            }
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                Message.ShowError(T._("两次输入的密码不一致"));
                return false;
            }
            return true;
        }

        private LanroVel.Models.User readUser(bool isAdmin)
        {
            return new LanroVel.Models.User
            {
                Username = txtUsername.Text.Trim(),
                Fullname = txtFullname.Text.Trim(),
                Position = txtPosition.Text.Trim(),
                RawPassword = txtPassword.Text,
                Type = isAdmin || rbtnAdmin.Checked ? Const.USER_TYPE_ADMIN : Const.USER_TYPE_USER
            };
        }

        /// <summary>
        /// Adds the user of the fields; isAdmin makes it an administrator whatever type is chosen.
        /// </summary>
        protected void AddUser(bool isAdmin)
        {
            if (!CheckUserInfo(true))
            {
                return;
            }
            LanroVel.Models.User user = readUser(isAdmin);
            if (db.AddUser(user))
            {
                logger.Info(Actions.SYSTEM_EVENT, T._("新增用户 {0} 成功", user.Username));
                Message.ShowInfo(T._("新增用户成功"), true);
                EUserAdded?.Invoke();
                closeForm();
            }
            else
            {
                Message.ShowError(T._("新增用户失败"));
            }
        }

        protected void LoadUser(string username)
        {
            LanroVel.Models.User user = db.GetUser(username);
            txtUsername.Text = user.Username;
            txtFullname.Text = user.Fullname;
            txtPosition.Text = user.Position;
            rbtnAdmin.Checked = user.IsAdmin();
            rbtnUser.Checked = !user.IsAdmin();
        }

        /// <summary>
        /// The user name stays as loaded; empty password boxes keep the password.
        /// </summary>
        protected void SetEditMode()
        {
            txtUsername.ReadOnly = true;
            txtPassword.Text = "";
            txtConfirmPassword.Text = "";
        }

        protected void UpdateUser()
        {
            if (!CheckUserInfo(false))
            {
                return;
            }
            LanroVel.Models.User user = readUser(false);
            if (db.UpdateUser(user))
            {
                logger.Info(Actions.SYSTEM_EVENT, T._("修改用户 {0} 成功", user.Username));
                Message.ShowInfo(T._("修改用户成功"), true);
                EUserAdded?.Invoke();
                closeForm();
            }
            else
            {
                Message.ShowError(T._("修改用户失败"));
            }
        }

        protected void closeForm()
        {
            Close();
        }
    }
}
