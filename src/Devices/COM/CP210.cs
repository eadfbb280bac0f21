namespace LanroVel.Devices.COM
{
    using System;
    using System.Management;
    internal class CP210
    {
        /// <summary>
        /// Matches by substring, so "COM1" also matches "COM10"; pass the port name as it appears
        /// in the device name.
        /// </summary>
        public static bool GetPortNameIsCP210(string iPortName)
        {
            try
            {
                // Only devices whose name carries "(COM" are listed, which limits the search to
                // serial ports.
                using (var searcher = new ManagementObjectSearcher("select * from Win32_PnPEntity where Name like '%(COM%'"))
                {
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        if (obj.Properties["Name"].Value == null)
                            continue;
                        string name = obj.Properties["Name"].Value.ToString();
                        if (name.Contains(iPortName) && name.Contains("CP210"))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
