using System;
using System.Text;
using System.Xml;

namespace LanroVel.Models
{
    /// <summary>
    /// The .ecfg settings template: the settings as XML under a root "Parameter" (one element
    /// per setting, the names the import reads), encrypted as UTF-8 bytes XORed with the key and
    /// written as Base64, so the file is plain ASCII whatever code page reads it back.
    /// </summary>
    public class ParameterTemplate
    {
        /// <summary>
        /// An empty template, and the action that adds one setting to it.
        /// </summary>
        private static XmlDocument newTemplate(out Action<string, object> add)
        {
            // The add action captures this document and its root, so each call appends one child
            // under "Parameter" in call order.
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("Parameter");
            xml.AppendChild(root);
            add = (name, value) =>
            {
                XmlElement node = xml.CreateElement(name);
                // Convert.ToString formats numbers by the current culture; a null value gives an
                // empty element.
                node.InnerText = Convert.ToString(value);
                root.AppendChild(node);
            };
            return xml;
        }

        /// <summary>
        /// Element names are the ones the template is read back by, so they stay as spelled, e.g.
        /// "TimeZoneMintue" and "IntervalShortended".
        /// </summary>
        public string CreateXML(USBParameters p)
        {
            Action<string, object> add;
            XmlDocument xml = newTemplate(out add);
            add("ModelValue", p.ModelValue);
            add("IntervalType", p.IntervalType);
            add("IntervalValue", p.IntervalValue);
            add("IntervalDay", p.IntervalDay);
            add("StartMode", p.StartModelValue);
            add("DelayTime", p.DelayTimeValue);
            // TimingStart is written as kept, in the logger's zone, not turned into UTC.
            add("TimingStart", p.TimingStart.ToString("yyyy-MM-dd HH:mm:ss"));
            add("PasswordAllow", p.PasswordAllowValue);
            add("Password", p.Password);
            add("CsvAllowValue", p.CsvAllowValue);
            add("PauseAllow", p.PauseAllowValue);
            add("RepeatedlyStart", p.RepeatedlyStartValue);
            add("TemporaryPDF", p.TemporaryPdfValue);
            add("RegulateT", p.RegulateTValue);
            add("RegulateH", p.RegulateHValue);
            add("TimeZoneHour", p.TimeZoneHour);
            add("TimeZoneMintue", p.TimeZoneMintue);
            add("PdfLanguage", p.PdfLanguageValue);
            add("AllowCycle", p.AllowCycleValue);
            add("StopByButton", p.StopModeSetByButtonValue);
            add("StopBySoftware", p.StopModeSetBySoftwareValue);
            add("AlarmMode", p.AlarmModeTempValue);
            // Three upper temperature limits, numbered 1 to 3, so each upper-limit array needs at
            // least three entries.
            for (int i = 0; i < 3; i++)
            {
                add("TempAlarmUpperSelectState" + (i + 1), p.TempAlarmUpperSelectState[i]);
                add("UpperLimitTemp" + (i + 1), p.UpperLimitTempValue[i]);
                add("AlarmTypeUpperTemp" + (i + 1), p.AlarmTypeUpperTempValue[i]);
                add("AlarmDelayUpperTemp" + (i + 1), p.AlarmDelayUpperTempValue[i]);
            }
            // Two lower temperature limits, numbered 1 and 2.
            for (int i = 0; i < 2; i++)
            {
                add("TempAlarmLowerSelectState" + (i + 1), p.TempAlarmLowerSelectState[i]);
                add("LowerLimitTemp" + (i + 1), p.LowerLimitTempValue[i]);
                add("AlarmTypeLowerTemp" + (i + 1), p.AlarmTypeLowerTempValue[i]);
                add("AlarmDelayLowerTemp" + (i + 1), p.AlarmDelayLowerTempValue[i]);
            }
            // Only the first humidity limit of each kind is written.
            add("HumiAlarmUpperSelectState", p.HumiAlarmUpperSelectState[0]);
            add("HumiAlarmLowerSelectState", p.HumiAlarmLowerSelectState[0]);
            add("UpperLimitHumi", p.UpperLimitHumiValue[0]);
            add("LowerLimitHumi", p.LowerLimitHumiValue[0]);
            add("AlarmTypeUpperHumi", p.AlarmTypeUpperHumiValue[0]);
            add("AlarmTypeLowerHumi", p.AlarmTypeLowerHumiValue[0]);
            add("AlarmDelayUpperHumi", p.AlarmDelayUpperHumiValue[0]);
            add("AlarmDelayLowerHumi", p.AlarmDelayLowerHumiValue[0]);
            add("ProbeType", p.SensorTypeValue);
            add("TempUnit", p.SensorTempUnitVAL);
            add("Illumination", p.IlluminationValue);
            add("KeyTone", p.KeyToneAllowValue);
            add("AlarmTone", p.AlarmToneAllowValue);
            add("AlarmToneInterval", p.AlarmToneInervalValue);
            add("IntervalShortended", p.IntervalShortenedValue);
            add("DisplayTime", p.DisplayTimeValue);
            add("Light", p.LightValue);
            add("LEDFlashingValue", p.LEDFlashingValue);
            add("TravelID", p.TravelNum);
            add("TravelDesc", p.TravelDesc);
            add("DeviceName", p.DeviceName);
            return xml.OuterXml;
        }

        /// <summary>
        /// A COM logger's template: the elements the COM import (DataProvider) reads.
        /// </summary>
        public string CreateXML(COMParameters p)
        {
            // Only the first limit of each array is written; the temperature limits take the
            // suffix 1.
            Action<string, object> add;
            XmlDocument xml = newTemplate(out add);
            add("ModelValue", p.ModelValue);
            add("IntervalValue", p.IntervalValue);
            add("Address", p.NewDeviceAddress);
            add("TempUnit", p.SensorTempUnitVAL);
            add("DelayTime", p.DelayTimeValue);
            add("RegulateT", p.RegulateTValue);
            add("RegulateH", p.RegulateHValue);
            add("StopByButtonAllow", p.ButtonStopAllowValue);
            add("KeyTone", p.KeyToneAllowValue);
            add("AlarmTone", p.AlarmToneAllowValue);
            add("AlarmToneInterval", p.AlarmToneInervalValue);
            add("UpperLimitTemp1", p.UpperLimitTempValue[0]);
            add("LowerLimitTemp1", p.LowerLimitTempValue[0]);
            add("UpperLimitHumi", p.UpperLimitHumiValue[0]);
            add("LowerLimitHumi", p.LowerLimitHumiValue[0]);
            add("StroageMode", p.StroageModelValue);
            add("IntervalShortended", p.IntervalShortenedValue);
            add("DisplayTime", p.DisplayTimeValue);
            add("ProbeType", p.SensorTypeValue);
            add("TravelID", p.TravelNum);
            add("TravelDesc", p.TravelDesc);
            return xml.OuterXml;
        }

        /// <summary>
        /// The key must not be empty: with no key bytes, i % k.Length throws for any non-empty
        /// content.
        /// </summary>
        public string TextEncrypt(string content, string key)
        {
            return Convert.ToBase64String(xor(Encoding.UTF8.GetBytes(content), key));
        }

        /// <summary>
        /// Content must be valid Base64 or FromBase64CharArray throws. A wrong key still decodes,
        /// but into different text, with invalid UTF-8 turned into replacement characters.
        /// </summary>
        public string TextDecrypt(char[] content, string key)
        {
            return Encoding.UTF8.GetString(xor(Convert.FromBase64CharArray(content, 0, content.Length), key));
        }

        /// <summary>
        /// Works in place on data and returns the same array. XOR with the same key twice restores
        /// the bytes, so one routine serves both ways. With a three-byte key, byte 4 is XORed with
        /// k[1]. The key is taken as UTF-8, so a non-ASCII character counts as several key bytes.
        /// </summary>
        private static byte[] xor(byte[] data, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= k[i % k.Length];
            }
            return data;
        }
    }
}
