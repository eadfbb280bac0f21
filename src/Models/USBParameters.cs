using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanroVel.Consts;
using LanroVel.Devices.Usb;

namespace LanroVel.Models
{
    /// <summary>
    /// The settings and statistics of a USB (HID) logger, as DataFactory parses them from its
    /// configuration (0x03) and statistics (0x05) memory. The descriptions, collections and Set
    /// methods that the settings screens and the reports use are worked out from the values.
    /// </summary>
    [Serializable]
    public class USBParameters : Parameters
    {
        public USBParameters()
        {
            // Every USB logger of this protocol carries these settings bits.
            AllowCycleAvailable = true;
            PauseAllowAvailable = true;
            RepeatedlyStartAvailable = true;
            SensorSetAvailable = true;
            StopModeActualAvailable = true;
            MKTAvailable = true;
        }

        #region model
        /// <summary>
        /// A blank memory reads model 0 or 0xFFFF; any other model is a logger this program talks
        /// to.
        /// </summary>
        public override bool IsCompatible
        {
            get { return ModelValue != 0 && ModelValue != 0xFFFF; }
        }

        /// <summary>
        /// The model name the logger keeps in its configuration, or its model number in hex.
        /// </summary>
        public override string ModelDesc
        {
            get { return string.IsNullOrEmpty(CustomModellDesc) ? ModelValue.ToString("X4") : CustomModellDesc; }
        }

        /// <summary>
        /// Loggers made for JalnoDor carry product property 1; their reports name its website.
        /// </summary>
        public bool isJalnoDorProduct()
        {
            return ProductProperty == 1;
        }

        /// <summary>
        /// The TracSafe loggers keep their record count in the statistics block.
        /// </summary>
        public bool IsTlogProduct()
        {
            return IsTracSafeMAX || IsTracSafePRO;
        }

        public override string FirmwareVersionDesc
        {
            get { return string.Format("V{0}.{1}", FirmwareVersionValue / 10, FirmwareVersionValue % 10); }
        }

        public override int DevicerCapacityMax
        {
            get { return ModelValue == (int)Models.EU4C_LARGE_1P ? 100000 : DataFactory.RecorderCapacity; }
        }

        /// <summary>
        /// A template (Template, set by the screens' export and import) carries the name typed on
        /// the screen whatever logger it came from.
        /// </summary>
        public override bool DeviceNameSetAvailable
        {
            get { return Template || ProtocolVersion >= 0x24; }
        }

        /// <summary>
        /// The serial number is 12 letters or digits.
        /// </summary>
        public override bool SetSerialNum(string serial)
        {
            if (serial.Length != 12 || !serial.All(c => c < 128 && char.IsLetterOrDigit(c)))
            {
                return false;
            }
            SerialNum = serial;
            return true;
        }
        #endregion

        #region state
        public override string DeviceStateDesc
        {
            get
            {
                switch (DeviceStateValue)
                {
                    case 0: return T._("生产测试");
                    case 1: return T._("无校准证书或未配置");
                    case 7: return T._("记录中");
                    case 8: return T._("暂停");
                    case 9: return T._("已停止");
                    default: return T._("未启动");
                }
            }
        }

        /// <summary>
        /// Battery level codes: 0 and 1 empty, 2 low, 3 half, 4 full.
        /// </summary>
        public override string BatteryDesc
        {
            get { return BatteryValue <= 1 ? "0%" : BatteryValue == 2 ? "20%" : BatteryValue == 3 ? "60%" : "100%"; }
        }

        public override string StopModeSetDesc
        {
            get
            {
                List<string> modes = new List<string>();
                if (StopModeSetByButtonValue == 1) modes.Add(T._("按键停止"));
                if (StopModeSetBySoftwareValue == 1) modes.Add(T._("软件停止"));
                return string.Join(" & ", modes);
            }
        }

        /// <summary>
        /// How the logger stopped: 1 by its button, 2 by the software, 3 with its memory full.
        /// </summary>
        public override string StopModeActualDesc
        {
            get
            {
                switch (StopModeActualValue)
                {
                    case 1: return T._("按键停止");
                    case 2: return T._("软件停止");
                    case 3: return T._("记录满");
                    default: return Default.NotApplicable;
                }
            }
        }

        public override void SetStopByButton(bool value)
        {
            StopModeSetByButtonValue = value ? 1 : 0;
        }

        public override bool TimeZoneAvailable { get { return true; } }
        public override bool StartModelAvailable { get { return true; } }
        public override bool TravelNumAvailable { get { return true; } }
        public override bool StopModeSetAvailable { get { return true; } }
        public override bool PdfLanguageAvailable { get { return true; } }
        public bool PasswordAllowAvailable { get; set; } = true;
        public bool CsvAllowAvilable { get; set; } = true;
        public bool RepeatedlyStartAvaiable { get { return RepeatedlyStartAvailable; } }
        #endregion

        #region sensors
        /// <summary>
        /// Sets what depends on the probe and the sensors fitted: the alarm range of the probe
        /// (the external probe reaches deep-freeze temperatures) and the shock sensor of the
        /// TracSafe MAX.
        /// </summary>
        public void SetProbeParameters()
        {
            bool external = SensorTypeValue == 4;
            AlarmRangeMaxTemp = external ? 150F : 90F;
            AlarmRangeMinTemp = external ? -200F : -40F;
            ShockAvailableAvailable = IsTracSafeMAX;
        }

        public override bool Sensor2AlarmAviable { get { return SensorTypeHumi == 1; } }
        public override bool RegulateHAvailable { get { return Sensor2AlarmAviable; } }
        public override bool IlluminationAviable { get { return IsTracSafeMAX || IsTracSafePRO; } }

        public override string Sensor1TempUnitDesc
        {
            get { return SensorTempUnitVAL == 1 ? "°F" : "°C"; }
        }

        public override bool SetTempUnit(string Desc)
        {
            SensorTempUnitVAL = Desc == "°F" ? 1 : 0;
            return true;
        }

        public override List<string> SensorTypeTempCollection
        {
            get { return SensorTypeTempKVs.Values.ToList(); }
        }

        public override string SensorTypeTempDesc
        {
            get { return SensorTypeTempKVs.ContainsKey(SensorTypeValue) ? SensorTypeTempKVs[SensorTypeValue] : Default.NotApplicable; }
        }

        public override void SetSensorType(string Desc)
        {
            foreach (var kv in SensorTypeTempKVs.Where(kv => kv.Value == Desc))
            {
                SensorTypeValue = kv.Key;
            }
        }
        #endregion

        #region time
        public override string IntervalDesc
        {
            get { return Public.IntervalTimeToString(IntervalValue); }
        }

        /// <summary>
        /// The start delay is kept in steps of 10 seconds.
        /// </summary>
        public override string DelayTimeDSC
        {
            get { return Public.TimeToString(DelayTimeValue * 10L, false); }
        }

        /// <summary>
        /// The zone hour is 5 bits: bit 4 is the sign (west of UTC), bits 0-3 the hours; the
        /// minutes byte holds the minutes in the same direction.
        /// </summary>
        private static int zoneMinutes(int hour, int minute)
        {
            int m = (hour & 15) * 60 + minute;
            return (hour & 16) != 0 ? -m : m;
        }

        private static string zoneDesc(int minutes)
        {
            return string.Format("UTC{0}{1:00}:{2:00}", minutes < 0 ? "-" : "+", Math.Abs(minutes) / 60, Math.Abs(minutes) % 60);
        }

        public override string TimeZoneDesc
        {
            get { return zoneDesc(zoneMinutes(TimeZoneHour, TimeZoneMintue)); }
        }

        /// <summary>
        /// Whole hours from UTC-12 to UTC+14 and the zones that are off by a half or a quarter.
        /// </summary>
        public override List<string> TimeZoneCollection
        {
            get
            {
                return Enumerable.Range(-12, 27).Select(h => h * 60)
                    .Concat(new int[] { -570, -210, 210, 270, 330, 345, 390, 525, 570, 630, 765, 825 })
                    .OrderBy(m => m).Select(zoneDesc).ToList();
            }
        }

        public int timeZoneSectionHour(string desc)
        {
            int m = Public.TimeZoneMinutes(desc);
            return (m < 0 ? 16 : 0) | Math.Abs(m) / 60;
        }

        public int timeZoneSectionMin(string desc)
        {
            return Math.Abs(Public.TimeZoneMinutes(desc)) % 60;
        }

        /// <summary>
        /// Type 0: the zone value of a zone text, the hour code times 256 plus the minutes. Any
        /// other type: the zone text of such a value.
        /// </summary>
        public object GetTimeZoneValueOrDSC(int type, string text)
        {
            if (type == 0)
            {
                return timeZoneSectionHour(text) * 256 + timeZoneSectionMin(text);
            }
            int value = Convert.ToInt32(text);
            return zoneDesc(zoneMinutes(value / 256, value % 256));
        }

        public override void UTCToLocalTime(int timeZone, DateTime previousTime, ref DateTime laterTime)
        {
            laterTime = previousTime.AddMinutes(zoneMinutes(timeZone / 256, timeZone % 256));
        }

        /// <summary>
        /// The timed start is kept in the logger's zone.
        /// </summary>
        public override DateTime TimingStartUniversal
        {
            get { return TimingStart.AddMinutes(-zoneMinutes(TimeZoneHour, TimeZoneMintue)); }
        }

        /// <summary>
        /// Start modes by value: 0 immediately, 1 by the button (after the delay), 2 at a time.
        /// </summary>
        public override List<string> StartModelCollection
        {
            get { return new List<string> { T._("立即启动"), T._("按键启动"), T._("定时启动") }; }
        }

        public override string StartModelDesc
        {
            get { return descAt(StartModelCollection, StartModelValue); }
        }

        public override void SetStartMode(string Desc)
        {
            StartModelValue = indexOr(StartModelCollection, Desc, StartModelValue);
        }
        #endregion

        #region switches
        private static string descAt(List<string> list, int value)
        {
            return value >= 0 && value < list.Count ? list[value] : Default.NotApplicable;
        }

        private static int indexOr(List<string> list, string desc, int current)
        {
            int i = list.IndexOf(desc);
            return i >= 0 ? i : current;
        }

        /// <summary>
        /// Switches whose value 1 means allowed.
        /// </summary>
        private string allowDesc(int value)
        {
            return value == 1 ? T._("允许") : T._("禁止");
        }

        private int allowValue(string desc)
        {
            return desc == T._("允许") ? 1 : 0;
        }

        /// <summary>
        /// Lists whose index is the value: 0 forbidden, 1 allowed.
        /// </summary>
        private List<string> forbidAllow()
        {
            return new List<string> { T._("禁止"), T._("允许") };
        }

        public override string AllowCycleDesc { get { return allowDesc(AllowCycleValue); } }
        public override void SetAllowCycle(string cycle) { AllowCycleValue = allowValue(cycle); }

        public override string RepeatedlyStartDesc { get { return allowDesc(RepeatedlyStartValue); } }
        public override void SetRepeatedlyStart(string Desc) { RepeatedlyStartValue = allowValue(Desc); }

        public override string IlluminationDesc { get { return allowDesc(IlluminationValue); } }
        public override void SetIllumination(string Desc) { IlluminationValue = allowValue(Desc); }

        public override string TemporaryPdfDesc { get { return allowDesc(TemporaryPdfValue); } }
        public override void SetTemporaryPdf(string Desc) { TemporaryPdfValue = allowValue(Desc); }

        public override List<string> PauseAllowCollection { get { return forbidAllow(); } }
        public override string PauseAllowDesc { get { return descAt(PauseAllowCollection, PauseAllowValue); } }
        public override void SetPauseAllow(string Desc) { PauseAllowValue = indexOr(PauseAllowCollection, Desc, PauseAllowValue); }

        public override List<string> PdfLanguageCollection { get { return new List<string> { T._("中文"), T._("英文") }; } }
        public override string PdfLanguageDesc { get { return descAt(PdfLanguageCollection, PdfLanguageValue); } }
        public override void SetPdfLanguage(string language) { PdfLanguageValue = indexOr(PdfLanguageCollection, language, PdfLanguageValue); }
        #endregion

        #region display and tones (the loggers with a screen, model 0xd008)
        public override bool KeyToneAllowAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }
        public override bool AlarmToneAllowAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }
        public override bool AlarmToneInervalAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }
        public override bool IntervalShortenedAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }
        public override bool DispalyTimeAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }
        public override bool LightAvailable { get { return ModelValue == (int)Models.EU4C_LARGE_1P; } }

        public override string KeyToneAllowDesc { get { return allowDesc(KeyToneAllowValue); } }
        public override void SetKeyToneAllow(string str) { KeyToneAllowValue = allowValue(str); }

        public override string LightDesc { get { return allowDesc(LightValue); } }
        public override void SetLight(string Desc) { LightValue = allowValue(Desc); }

        public override List<string> AlarmToneAllowCollection { get { return forbidAllow(); } }
        public override string AlarmToneAllowDesc { get { return descAt(AlarmToneAllowCollection, AlarmToneAllowValue); } }
        public override void SetAlarmToneAllow(string str) { AlarmToneAllowValue = indexOr(AlarmToneAllowCollection, str, AlarmToneAllowValue); }

        /// <summary>
        /// The alarm tone repeats every so many seconds.
        /// </summary>
        public override List<string> AlarmToneInervalCollection { get { return new List<string> { "10S", "20S", "30S", "60S" }; } }
        public override string AlarmToneInervalDesc { get { return AlarmToneInervalValue + "S"; } }
        public override void SetAlarmToneInerval(string str)
        {
            if (AlarmToneInervalCollection.Contains(str)) AlarmToneInervalValue = Convert.ToInt32(str.TrimEnd('S'));
        }

        /// <summary>
        /// The interval after a limit is passed, in minutes; 0 keeps the normal interval.
        /// </summary>
        public override string IntervalShortenedDesc { get { return IntervalShortenedValue == 0 ? T._("禁止") : IntervalShortenedValue + "M"; } }
        public override void SetIntervalShortened(string str)
        {
            IntervalShortenedValue = str.EndsWith("M") ? Convert.ToInt32(str.TrimEnd('M')) : 0;
        }

        /// <summary>
        /// How long the screen stays on, by code.
        /// </summary>
        public override List<string> DisplayTimeCollection { get { return new List<string> { "15S", "30S", "60S", "120S" }; } }
        public override string DisplayTimeDesc { get { return descAt(DisplayTimeCollection, DisplayTimeValue); } }
        public override void SetDisplayTime(string Desc) { DisplayTimeValue = indexOr(DisplayTimeCollection, Desc, DisplayTimeValue); }
        #endregion

        #region alarms
        /// <summary>
        /// Alarm modes: 0 none, 1 one upper and one lower limit, 2 several limits.
        /// </summary>
        public override List<int> AlarmModeTempCollection { get { return new List<int> { 0, 1, 2 }; } }

        public override string AlarmModeTempDesc
        {
            get { return descAt(new List<string> { T._("无报警"), T._("单报警"), T._("多重报警") }, AlarmModeTempValue); }
        }

        /// <summary>
        /// Alarm types: 0 single (one event), 1 cumulative.
        /// </summary>
        public override List<string> AlarmTypeDescCollection { get { return new List<string> { T._("单一"), T._("累积") }; } }

        public void SetAlarmType(int[] values, int index, string desc)
        {
            values[index] = indexOr(AlarmTypeDescCollection, desc, values[index]);
        }

        private string[] descs(int[] values, Func<int, string> desc)
        {
            return values.Select(desc).ToArray();
        }

        private string[] limitDescs(float[] values, float unusedUpper, float unusedLower)
        {
            return values.Select(v => v == unusedUpper || v == unusedLower ? Default.NotApplicable : v.ToString(Default.OneDecimalPoint)).ToArray();
        }

        public override string[] AlarmTypeUpperTempDesc { get { return descs(AlarmTypeUpperTempValue, v => descAt(AlarmTypeDescCollection, v)); } }
        public override string[] AlarmTypeLowerTempDesc { get { return descs(AlarmTypeLowerTempValue, v => descAt(AlarmTypeDescCollection, v)); } }
        public override string[] AlarmTypeUpperHumiDesc { get { return descs(AlarmTypeUpperHumiValue, v => descAt(AlarmTypeDescCollection, v)); } }
        public override string[] AlarmTypeLowerHumiDesc { get { return descs(AlarmTypeLowerHumiValue, v => descAt(AlarmTypeDescCollection, v)); } }

        /// <summary>
        /// Alarm delays are kept in steps of 10 seconds.
        /// </summary>
        public override string[] AlarmDelayUpperTempDesc { get { return descs(AlarmDelayUpperTempValue, v => Public.TimeToString(v * 10L, false)); } }
        public override string[] AlarmDelayLowerTempDesc { get { return descs(AlarmDelayLowerTempValue, v => Public.TimeToString(v * 10L, false)); } }
        public override string[] AlarmDelayUpperHumiDesc { get { return descs(AlarmDelayUpperHumiValue, v => Public.TimeToString(v * 10L, false)); } }
        public override string[] AlarmDelayLowerHumiDesc { get { return descs(AlarmDelayLowerHumiValue, v => Public.TimeToString(v * 10L, false)); } }

        public override string[] AlarmStatusUpTempDesc { get { return descs(AlarmStatusUpTempValue, statusDesc); } }
        public override string[] AlarmStatusDownTempDesc { get { return descs(AlarmStatusDownTempValue, statusDesc); } }
        public override string[] AlarmStatusUpHumiDesc { get { return descs(AlarmStatusUpHumiValue, statusDesc); } }
        public override string[] AlarmStatusDownHumiDesc { get { return descs(AlarmStatusDownHumiValue, statusDesc); } }

        private string statusDesc(int value)
        {
            return value == 1 ? T._("报警") : T._("正常");
        }

        /// <summary>
        /// Time spent past each limit, in seconds.
        /// </summary>
        public override string[] TotalTimeUpTempDesc { get { return descs(TotalTimeUpTempValue, v => Public.TimeToString(v, false)); } }
        public override string[] TotalTimeDownTempDesc { get { return descs(TotalTimeDownTempValue, v => Public.TimeToString(v, false)); } }
        public override string[] TotalTimeUpHumiDesc { get { return descs(TotalTimeUpHumiValue, v => Public.TimeToString(v, false)); } }
        public override string[] TotalTimeDownHumiDesc { get { return descs(TotalTimeDownHumiValue, v => Public.TimeToString(v, false)); } }

        public override string ReasonableTimeTempDSC { get { return Public.TimeToString(ReasonableTimeTempValue, false); } }

        public override string ReasonableTimeHumiDSC
        {
            get { return Sensor2AlarmAviable ? Public.TimeToString(ReasonableTimeHumiValue, false) : Default.NotApplicable; }
        }

        public override string[] UpperLimitTempDSC { get { return limitDescs(UpperLimitTempValue, Public.UnsedUpperSensor1(this), Public.UnsedUpperSensor2(this)); } }
        public override string[] LowerLimitTempDSC { get { return limitDescs(LowerLimitTempValue, Public.UnsedLowerSensor1(this), Public.UnsedLowerSensor2(this)); } }
        public override string[] UpperLimitHumiDSC { get { return limitDescs(UpperLimitHumiValue, Public.UnsedUpperSensor1(this), Public.UnsedLowerSensor1(this)); } }
        public override string[] LowerLimitHumiDSC { get { return limitDescs(LowerLimitHumiValue, Public.UnsedUpperSensor2(this), Public.UnsedLowerSensor2(this)); } }

        /// <summary>
        /// Checks the temperature limits in use (the first upNumber upper and downNumber lower
        /// ones; unused ones hold the unused markers) against the probe's alarm range and each
        /// other, and says what is wrong.
        /// </summary>
        public override bool AlarmLegitimacyTemp(float[] UP, float[] Down, int upNumber, int downNumber)
        {
            float[] ups = UP.Take(upNumber).Where(v => v != Public.UnsedUpperSensor1(this) && v != Public.UnsedUpperSensor2(this)).ToArray();
            float[] downs = Down.Take(downNumber).Where(v => v != Public.UnsedLowerSensor1(this) && v != Public.UnsedLowerSensor2(this)).ToArray();
            return legitimate(Sensor1TempName, ups, downs, AlarmRangeMaxTemp, AlarmRangeMinTemp);
        }

        public override bool AlarmLegitimacyHumi(float UP, float Down)
        {
            float[] downs = Down == Public.UnsedLowerSensor2(this) || Down == Public.UnsedUpperSensor2(this) ? new float[0] : new[] { Down };
            return legitimate(Sensor2HumiName, new[] { UP }, downs, AlarmRangeMaxHumi, AlarmRangeMinHumi);
        }

        private static bool legitimate(string name, float[] ups, float[] downs, float max, float min)
        {
            string message = null;
            if (ups.Any(v => v > max))
            {
                message = name + T._("报警上限值应小于") + max;
            }
            else if (downs.Any(v => v < min))
            {
                message = name + T._("报警下限值应大于") + min;
            }
            else if (ups.Length > 0 && downs.Length > 0 && downs.Max() >= ups.Min())
            {
                message = name + T._("报警下限值大于上限值");
            }
            if (message != null)
            {
                Utils.Message.ShowInfo(message, true);
            }
            return message == null;
        }
        #endregion

        #region statistics
        /// <summary>
        /// Works out the counts, first and last times and the highest, lowest and mean values
        /// from RecordDT, leaving out the error values (-1000 and below).
        /// </summary>
        public override bool CalculateParameters()
        {
            RecordCount = RecordDT.Rows.Count;
            if (RecordCount == 0)
            {
                return false;
            }
            FirstRecordTimeValue = (DateTime)RecordDT.Rows[0]["Time"];
            LastRecordTimeValue = (DateTime)RecordDT.Rows[RecordCount - 1]["Time"];
            DataRow max, min;
            float mean;
            if (summary("Value1", out max, out min, out mean))
            {
                MaxTemValue = (float)max["Value1"];
                MaxTemTime = (DateTime)max["Time"];
                MinTemValue = (float)min["Value1"];
                MinTemTime = (DateTime)min["Time"];
                AverageTemValue = mean;
            }
            if (Sensor2AlarmAviable && summary("Value2", out max, out min, out mean))
            {
                MaxHumiValue = (float)max["Value2"];
                MaxHumiTime = (DateTime)max["Time"];
                MinHumiValue = (float)min["Value2"];
                MinHumiTime = (DateTime)min["Time"];
                AverageHumiValue = mean;
            }
            return true;
        }

        /// <summary>
        /// The first rows with the highest and the lowest valid value of a column, and its mean.
        /// </summary>
        private bool summary(string column, out DataRow max, out DataRow min, out float mean)
        {
            List<DataRow> rows = RecordDT.Rows.Cast<DataRow>().Where(r => (float)r[column] > Default.ErrorValueSoftware).ToList();
            max = rows.OrderByDescending(r => (float)r[column]).FirstOrDefault();
            min = rows.OrderBy(r => (float)r[column]).FirstOrDefault();
            mean = rows.Count == 0 ? 0 : (float)Math.Round(rows.Average(r => (float)r[column]), 1);
            return rows.Count > 0;
        }
        #endregion
    }
}
