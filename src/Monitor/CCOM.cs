using System;

namespace LanroVel.Monitor
{
    public static class CCOM
    {
        /// <summary>
        /// A plain static field: every reader and writer shares this one value, with no locking.
        /// </summary>
        public static DateTime DeviceTime;
    }
}
