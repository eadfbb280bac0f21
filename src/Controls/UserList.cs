using System;
using System.Windows.Forms;
using LanroVel.Models;

namespace LanroVel.Controls
{
    /// <summary>
    /// The users of the database in a grid, one row a user; the row's Tag holds its User.
    /// </summary>
    public partial class UserList : UserControl
    {
        /// <summary>
        /// Raised when the selected row changes, with its user (default(User) for none).
        /// </summary>
        public event Action<User> EUserChanged;

        /// <summary>
        /// Raised when a row is double-clicked, with its user.
        /// </summary>
        public event Action<User> EDoubleClick;

        private Db db = Db.GetDb();

        public UserList()
        {
            InitializeComponent();
            colUsername.HeaderText = T._("用户名");
            colFullname.HeaderText = T._("真实姓名");
            colPosition.HeaderText = T._("职位");
            colType.HeaderText = T._("账户类型");
            colStatus.HeaderText = T._("状态");
            colCreatedAt.HeaderText = T._("创建时间");
        }

        public void LoadAllUsers()
        {
            dgvUsers.Rows.Clear();
            foreach (User user in db.GetAllUsers())
            {
                // The Tag is set first: the grid selects a row while adding it.
                DataGridViewRow row = new DataGridViewRow { Tag = user };
                row.CreateCells(dgvUsers, user.Username, user.Fullname, user.Position,
                    user.IsAdmin() ? T._("管理员") : T._("普通用户"),
                    user.Status == DB.Const.USER_STATUS_LOCK ? T._("锁定") : T._("正常"),
                    user.CreatedAt.ToString(Consts.Default.DBDateTimeFormat));
                dgvUsers.Rows.Add(row);
            }
        }

        /// <summary>
        /// The selected row's user, default(User) when no row is selected.
        /// </summary>
        public User GetSelUser()
        {
            return dgvUsers.SelectedRows.Count == 0 ? default(User) : (User)dgvUsers.SelectedRows[0].Tag;
        }

        /// <summary>
        /// Locks the selected user; an administrator is not locked.
        /// </summary>
        public bool LockUser()
        {
            User user = GetSelUser();
            return !string.IsNullOrEmpty(user.Username) && !user.IsAdmin() && db.SetUserStatus(user.Username, DB.Const.USER_STATUS_LOCK);
        }

        public bool UnlockUser()
        {
            User user = GetSelUser();
            return !string.IsNullOrEmpty(user.Username) && db.SetUserStatus(user.Username, DB.Const.USER_STATUS_ACTIVE);
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            EUserChanged?.Invoke(GetSelUser());
        }

        private void dgvUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                EDoubleClick?.Invoke((User)dgvUsers.Rows[e.RowIndex].Tag);
            }
        }
    }
}
