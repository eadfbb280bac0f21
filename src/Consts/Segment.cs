using System;
using System.Xml;

namespace LanroVel.Consts
{
    /// <summary>
    /// The program's switches, read from the settings file (Public.SysConfigPath, root System).
    /// </summary>
    public static class Segment
    {
        public static bool FDAEnable;
        public static bool IsQCUse;
        public static bool UploadCloud;
        public static string CloudUrl = "";
        public static string Language = "zh";
        public static string Website = "";
        public static string JalnoDorWebsite = "";
        public static int UsbVendorId;
        public static int UsbProductId;

        public static void loadSysConfig()
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, DTDs and external entities named in the file are not loaded.
            xml.XmlResolver = null;
            xml.Load(Public.SysConfigPath);
            // A switch is on only when its text is exactly "1".
            FDAEnable = read(xml, "FDAEnable") == "1";
            IsQCUse = read(xml, "QCUse") == "1";
            UploadCloud = read(xml, "UploadCloud") == "1";
            CloudUrl = read(xml, "CloudUrl");
            // A missing node gives "", which replaces the "zh" default.
            Language = read(xml, "Language");
            Website = read(xml, "Website");
            JalnoDorWebsite = read(xml, "JalnoDorWebsite");
            // Read as hexadecimal: "1A2B" gives 6699.
            UsbVendorId = Convert.ToInt32(read(xml, "UsbVendorId"), 16);
            UsbProductId = Convert.ToInt32(read(xml, "UsbProductId"), 16);
            // This runs only after every read succeeds, so a failed parse above leaves the Public
            // copies unchanged.
            Public.EnableUploadCloud = UploadCloud;
            Public.url = Website;
            Public.JalnoDorWebsiteURL = JalnoDorWebsite;
        }

        private static string read(XmlDocument xml, string name)
        {
            XmlNode node = xml.SelectSingleNode("System/" + name);
            return node == null ? "" : node.InnerText.Trim();
        }
    }
}
