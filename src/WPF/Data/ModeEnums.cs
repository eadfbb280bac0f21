namespace LanroVel.WPF.Data
{
    /// <summary>
    /// How a USB logger starts (StartModelValue, the order of USBParameters.StartModelCollection).
    /// </summary>
    public enum StartModeEnum
    {
        Immediately = 0,
        Button = 1,
        Timing = 2
    }

    /// <summary>
    /// How a USB logger's recording stopped (StopModeActualValue); 0 while it has not stopped.
    /// </summary>
    public enum StopModeEnum
    {
        None = 0,
        Button = 1,
        Software = 2,
        MemoryFull = 3
    }
}
