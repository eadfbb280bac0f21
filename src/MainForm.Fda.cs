using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Forms.FDA.User;

namespace LanroVel
{
    /// <summary>
    /// The FDA module in the main window: first administrator and login at start, the security
    /// policy and user management screens.
    /// </summary>
    public partial class MainForm
    {
        private Forms.FDA.SecurityPolicy securityPolicy;
        private Manage userManage;

        private void initFda()
        {
            if (!Public.EnableFDAModule)
            {
                return;
            }
            // No administrator yet: AddAdmin creates one; then the login, whose cancel ends the
            // program.
            Load += (s, e) =>
            {
                if (!Db.GetDb().HasAdmin())
                {
                    new AddAdmin().ShowDialog();
                }
                if (!Db.GetDb().HasAdmin() || new Forms.FDA.Login().ShowDialog() != DialogResult.OK)
                {
                    Close();
                }
            };
            ToolStripMenuItem menuSecurityPolicy = new ToolStripMenuItem(T._("安全策略"));
            menuSecurityPolicy.Click += (s, e) => ShowInContainer(securityPolicy ?? (securityPolicy = new Forms.FDA.SecurityPolicy()));
            ToolStripMenuItem menuUsers = new ToolStripMenuItem(T._("用户管理"));
            menuUsers.Click += (s, e) => ShowInContainer(userManage ?? (userManage = new Manage()));
            menuSystem.DropDownItems.Insert(0, menuSecurityPolicy);
            menuSystem.DropDownItems.Insert(1, menuUsers);
        }
    }
}
