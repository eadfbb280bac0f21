using System;

namespace LanroVel.Monitor
{
    /// <summary>
    /// State of the USB logger shared with the rest of the program.
    /// </summary>
    public class CUSB
    {
        /// <summary>
        /// The clock of the logger last read (DataFactory.ParseParameter sets it).
        /// </summary>
        public static DateTime DeviceTime { get; set; }
    }
}
