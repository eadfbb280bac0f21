using System;

namespace LanroVel.Models
{
    /// <summary>
    /// One row of the audit log.
    /// </summary>
    [Serializable]
    public class UserLog
    {
        public DateTime CreatedAt { get; set; }
        public string Username { get; set; }
        public string Action { get; set; }
        public string Details { get; set; }
    }
}
