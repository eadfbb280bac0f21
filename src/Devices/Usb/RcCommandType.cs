namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// The operation UsbCommand is running; it decides how each reply is handled.
    /// </summary>
    public enum RcCommandType
    {
        GetParam,
        GetRecord,
        SetParam,
        Format,
        FirmwareUpdate,
        GetGeographicInfoRecord,
        GetShockRecord,
        SetGeographicInfo,
        ReadCompleteFlag,
        SetStart,
        GetSerialNumber
    }
}
