/*
 * Fixed string codes and limits for user accounts: three user type codes, two status codes,
 * minimum password and user name lengths, and a default password.
 */
namespace LanroVel.DB
{
    /// <summary>
    /// 用户相关常量
    /// </summary>
    public sealed class Const
    {
        public const string USER_TYPE_SUPERADMIN = "sa";
        public const string USER_TYPE_ADMIN = "admin";
        public const string USER_TYPE_USER = "user";
        public const string DEFAULT_USER_PASSWORD = "123456";
        public const int PASSOWRD_MIN_LENGTH = 6;
        public const int USERNAME_MIN_LENGTH = 5;
        public const string USER_STATUS_ACTIVE = "active";
        public const string USER_STATUS_LOCK = "lock";
    }
}
