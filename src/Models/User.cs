using System;
using System.Collections.Generic;
using LanroVel.Consts;

namespace LanroVel.Models
{
    /// <summary>
    /// This is a struct, so assignments copy it and changing a copy leaves the original unchanged.
    /// </summary>
    public struct User
    {
        /// <summary>
        /// 数据库ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string Fullname { get; set; }

        /// <summary>
        /// 未加密的原始密码
        /// </summary>
        public string RawPassword { get; set; }

        /// <summary>
        /// 处理后的密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 密码处理盐值
        /// </summary>
        public string Salt { get; set; }

        /// <summary>
        /// 职位
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 账户状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 是否已修改密码
        /// </summary>
        public bool ChangedPwd { get; set; }

        /// <summary>
        /// 账户创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// 修改密码时间
        /// </summary>
        public DateTime ChangePwdTime { get; set; }

        public bool HasPermission(string perm) {
            // When the FDA module is off every account holds every permission, and an admin always
            // does.
            if (!Public.EnableFDAModule || IsAdmin()) return true;
            // Each call queries the database; this only checks that the key is present, not its
            // value.
            return Db.GetDb().GetUserPermissions(this.ID).ContainsKey(perm);
        }

        /// <summary>
        /// 是否管理员
        /// </summary>
        /// <returns></returns>
        public bool IsAdmin()
        {
            return Type == DB.Const.USER_TYPE_ADMIN;
        }

        /// <summary>
        /// 是否能登录
        /// </summary>
        /// <returns></returns>
        public bool CanLogin()
        {
            // Admins may sign in whatever their Status; others need exactly "active".
            return IsAdmin() || this.Status == DB.Const.USER_STATUS_ACTIVE;
        }

        public bool CanSignData()
        {
            return this.HasPermission(Permissions.SIGN_DATA.ToString());
        }

        // 密码是否过期
        public bool PwdExpired()
        {
            // Strictly greater, so a password exactly PasswordExpires days old is not yet expired.
            return (DateTime.Now - this.ChangePwdTime).TotalDays > Default.SecurityPolicy.PasswordExpires;
        }

        // 密码快过期（3天内）
        public bool PwdWillExpire()
        {
            // The 3-day margin means this turns true once more than PasswordExpires - 3 days have
            // passed, so with 90 it starts at just over 87 days and stays true after expiry.
            return (DateTime.Now - this.ChangePwdTime).TotalDays + 3 > Default.SecurityPolicy.PasswordExpires;
        }

        // 密码距离过期还有几天
        public int PwdWillExpireDays()
        {
            TimeSpan tsDateDiff = DateTime.Now - this.ChangePwdTime;
            // The cast truncates partial days, so 10.9 elapsed days against 90 gives 80; the
            // result goes to zero or negative once expired.
            return Default.SecurityPolicy.PasswordExpires - (int)tsDateDiff.TotalDays ;
        }

        /// <summary>
        /// 名称连接
        /// </summary>
        /// <returns></returns>
        public String ConcatName()
        {
            // With a null Fullname this yields "name()".
            return String.Format("{0}({1})", this.Username, this.Fullname);
        }

        /// <summary>
        /// 最近的日志记录
        /// </summary>
        /// <returns></returns>
        public List<UserLog> RecentLogs(int parameterID)
        {
            return Db.GetDb().GetUserLogs(this.Username, parameterID);
        }

        public string GetUserName()
        {
            if (string.IsNullOrEmpty(Username))
            {
                return "Unknown";
            }
            else
            {
                return Username;
            }
        }
    }
}
