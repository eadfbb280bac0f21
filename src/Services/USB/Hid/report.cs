using System;

namespace LanroVel.Services.USB.Hid
{
    /// <summary>
    /// One HID report: its report id and its bytes (the id not included).
    /// </summary>
    public class report : EventArgs
    {
        public readonly byte reportID;
        public readonly byte[] reportBuff;

        public report(byte id, byte[] arrayBuff)
        {
            reportID = id;
            reportBuff = arrayBuff;
        }
    }
}
