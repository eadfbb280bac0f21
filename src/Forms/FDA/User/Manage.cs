/*
 * Lists users in a UserList grid with buttons to add, edit, lock, unlock and reset passwords.
 * Selecting a row sets which buttons are enabled, and double-clicking a row acts as Edit. Add and
 * edit open modal dialogs whose EUserAdded event reloads the grid, and lock and unlock reload it
 * after success. A password reset stores a freshly generated random password through Db and shows
 * it to the operator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using LanroVel.Controls;
using LanroVel.Models;
using T = LanroVel.T;
using LanroVel.Utils;
using LanroVel.Consts;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.FDA.User
{
    public class Manage : Base
    {
        private IContainer components;
        private TableLayoutPanel tlpActions;
        private Button btnEdit;
        private Button btnAdd;
        private Button btnLock;
        private UserList dgvUsers;
        private Button btnUnlock;
        private Button btnResetPassword;
        private ToolTip toolTip1;

        public Manage()
        {
            InitializeComponent();
            init();

        }

        private void init()
        {
            loadLang();
            dgvUsers.LoadAllUsers();
            dgvUsers.EUserChanged += userChanged;
            dgvUsers.EDoubleClick += doubleClick;
        }
        private void loadLang()
        {
            this.btnAdd.Text = T._("新增用户");
            this.btnEdit.Text = T._("修改用户");
            this.btnLock.Text = T._("锁定用户");
            this.btnUnlock.Text = T._("解锁用户");
            this.btnResetPassword.Text = T._("重置密码");
            this.toolTip1.SetToolTip(this.btnAdd, T._("新增用户帐号"));
            this.toolTip1.SetToolTip(this.btnEdit, T._("修改用户信息"));
            this.toolTip1.SetToolTip(this.btnLock, T._("锁定用户帐号"));
            this.toolTip1.SetToolTip(this.btnUnlock, T._("解锁用户帐号"));
            this.toolTip1.SetToolTip(this.btnResetPassword, T._("重置用户密码"));
        }
        /// <summary>
        /// 刷新用户列表
        /// </summary>
        private void refreshUsers()
        {
            dgvUsers.LoadAllUsers();
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {

            AddUserForm form = new AddUserForm();
            // The handler is attached before the blocking ShowDialog, so an add made inside the
            // dialog reloads the grid.
            form.EUserAdded += refreshUsers;
            form.ShowDialog();
        }


        private void btnLock_Click(object sender, EventArgs e)
        {
            if (dgvUsers.LockUser())
            {
                Message.ShowInfo(T._("锁定用户成功"), true);
                //记录日志
                logger.Info(Actions.LOCK_USER, string.Format(T._("锁定用户 {0} 成功"), dgvUsers.GetSelUser().Username));
                // The reload comes after logging, so GetSelUser above still returns the user just
                // locked.
                dgvUsers.LoadAllUsers();
            }
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (dgvUsers.UnlockUser())
            {
                Message.ShowInfo(T._("解锁用户成功"), true);
                //记录日志
                logger.Info(Actions.UNLOCK_USER, string.Format(T._("解锁用户 {0} 成功"), dgvUsers.GetSelUser().Username));
                dgvUsers.LoadAllUsers();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string username = dgvUsers.GetSelUser().Username;
            // A null or empty name means no user is selected, and no dialog opens.
            if (username == null || username == "")
            {
                return;
            }
            EditUserForm form = new EditUserForm(username);

            form.EUserAdded += refreshUsers;

            form.ShowDialog();
        }

        private void doubleClick(LanroVel.Models.User user)
        {
            // PerformClick raises Click only while the button can be selected, so a double-click
            // edits only when btnEdit is enabled.
            btnEdit.PerformClick();
        }
        /// <summary>
        /// 选中用户事件
        /// </summary>
        /// <param name="user"></param>
        private void userChanged(LanroVel.Models.User user)
        {
            // A null or empty name disables every action here. Lock and unlock also stay off for
            // admin accounts.
            bool technician = user.Username != null && user.Username != "";
            btnEdit.Enabled = technician;
            btnLock.Enabled = technician && user.IsAdmin() == false;
            btnUnlock.Enabled = technician && user.IsAdmin() == false;
            btnResetPassword.Enabled = technician;
        }

        private void btnResetPassword_Click(object sender, EventArgs e)
        {
            // In the prompt below, only DialogResult.Cancel stops the reset.
            string username = dgvUsers.GetSelUser().Username;
            //弹出确认框
            if (Message.ShowConfirm(T._("您确定要重置用户 {0} 的密码吗", username)) == DialogResult.Cancel)
            {
                return;
            }
            // A new random password is generated for each reset. It is shown to
            // the operator after the reset.
            string defaultPassword = generatePassword();
            Db db = Db.GetDb();
            //确认操作
            if (db.ResetUserPassword(username, defaultPassword))
            {
                // The new password appears only in this message; the log entries record just the
                // username.
                Message.ShowInfo(T._("重置密码成功，新密码：{0}", defaultPassword), true);
                logger.Info(Actions.CHANGE_PASSWORD, T._("重置用户 {0} 的密码成功", username));
            }
            else
            {
                Message.ShowError(T._("重置密码失败"));
                logger.Info(Actions.CHANGE_PASSWORD, T._("重置用户 {0} 的密码失败", username));
            }
        }

        private static string generatePassword()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            // limit = (256 / 62) * 62 = 248. Discarding bytes 248 to 255 gives each of the 62
            // characters exactly four byte values; otherwise 'A' to 'H' would come up more often.
            int limit = (256 / chars.Length) * chars.Length;
            char[] result = new char[12];
            byte[] buffer = new byte[1];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                int i = 0;
                // i advances only on an accepted byte, so more than 12 bytes may be drawn.
                while (i < result.Length)
                {
                    rng.GetBytes(buffer);
                    if (buffer[0] < limit)
                    {
                        // Example: byte 200 gives 200 % 62 = 14, which is 'O'.
                        result[i++] = chars[buffer[0] % chars.Length];
                    }
                }
            }
            return new string(result);
        }

        /// <summary>
        /// Disposing components also disposes toolTip1, which was created in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five buttons sit one per 20% column of tlpActions. Edit, Lock and Unlock start
        /// disabled until userChanged enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tlpActions = new TableLayoutPanel();
            this.btnResetPassword = new Button();
            this.btnUnlock = new Button();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.btnLock = new Button();
            this.dgvUsers = new UserList();
            this.toolTip1 = new ToolTip(this.components);
            this.tlpActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpActions
            // 
            this.tlpActions.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tlpActions.ColumnCount = 5;
            this.tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpActions.Controls.Add(this.btnResetPassword, 4, 0);
            this.tlpActions.Controls.Add(this.btnUnlock, 3, 0);
            this.tlpActions.Controls.Add(this.btnAdd, 0, 0);
            this.tlpActions.Controls.Add(this.btnEdit, 1, 0);
            this.tlpActions.Controls.Add(this.btnLock, 2, 0);
            this.tlpActions.Location = new Point(216, 479);
            this.tlpActions.Margin = new Padding(3, 4, 3, 4);
            this.tlpActions.Name = "tlpActions";
            this.tlpActions.RowCount = 1;
            this.tlpActions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpActions.Size = new Size(576, 51);
            this.tlpActions.TabIndex = 3;
            // 
            // btnResetPassword
            // 
            this.btnResetPassword.AutoSize = true;
            this.btnResetPassword.Location = new Point(463, 4);
            this.btnResetPassword.Margin = new Padding(3, 4, 3, 4);
            this.btnResetPassword.Name = "btnResetPassword";
            this.btnResetPassword.Size = new Size(100, 42);
            this.btnResetPassword.TabIndex = 5;
            this.btnResetPassword.Text = "重置密码";
            this.btnResetPassword.UseVisualStyleBackColor = true;
            this.btnResetPassword.Click += new EventHandler(this.btnResetPassword_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.AutoSize = true;
            this.btnUnlock.Enabled = false;
            this.btnUnlock.Location = new Point(348, 4);
            this.btnUnlock.Margin = new Padding(3, 4, 3, 4);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new Size(99, 42);
            this.btnUnlock.TabIndex = 4;
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new Point(3, 4);
            this.btnAdd.Margin = new Padding(3, 4, 3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(99, 42);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增用户";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(118, 4);
            this.btnEdit.Margin = new Padding(3, 4, 3, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(99, 42);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "修改用户";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnLock
            // 
            this.btnLock.AutoSize = true;
            this.btnLock.Enabled = false;
            this.btnLock.Location = new Point(233, 4);
            this.btnLock.Margin = new Padding(3, 4, 3, 4);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new Size(99, 42);
            this.btnLock.TabIndex = 0;
            this.btnLock.Text = "锁定";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new EventHandler(this.btnLock_Click);
            // 
            // dgvUsers
            // 
            this.dgvUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvUsers.Location = new Point(12, 12);
            this.dgvUsers.Margin = new Padding(3, 4, 3, 4);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.Size = new Size(780, 459);
            this.dgvUsers.TabIndex = 4;
            // 
            // Manage
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(801, 540);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.tlpActions);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "Manage";
            this.Padding = new Padding(6, 6, 6, 6);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "User";
            this.tlpActions.ResumeLayout(false);
            this.tlpActions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
