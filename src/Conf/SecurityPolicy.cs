namespace LanroVel.Conf
{
    /// <summary>
    /// The FDA module's security policy, saved as JSON under config key "SecurityPolicy".
    /// </summary>
    public class SecurityPolicy
    {
        /// <summary>
        /// Failed logins in a row after which a user is locked.
        /// </summary>
        public int MaxTryLoginCount { get; set; }

        /// <summary>
        /// Minutes without input after which the login is asked again; 0 turns it off.
        /// </summary>
        public int InactiveTimeout { get; set; }

        /// <summary>
        /// Days after which a password expires.
        /// </summary>
        public int PasswordExpires { get; set; }

        /// <summary>
        /// The policy before any is saved.
        /// </summary>
        public static SecurityPolicy Default()
        {
            return new SecurityPolicy { MaxTryLoginCount = 5, InactiveTimeout = 10, PasswordExpires = 90 };
        }
    }
}
