namespace LanroVel.WPF.Data
{
    using System;
    using System.Collections.Generic;
    using LanroVel.Models;

    /// <summary>
    /// Settings read from a recording device, held for display and editing. Every property setter
    /// raises a change notification only when the new value differs from the stored one, so
    /// assigning the same value again is silent. The USB constructor fills the full set of fields.
    /// The COM constructor fills only a subset.
    /// </summary>
    [Serializable]
    public class DeviceInfo : WPFProvider
    {
        #region 字段


        bool deviceNameSetAvailable;
        DateTime deviceTime;
        string deviceStateDesc;
        string travelId;
        string travelDesc;
        double interval;
        double cycle;
        StartModeEnum startMode;
        int startDelayTime;
        DateTime timeStartTime;
        bool passwordAllow;
        bool isPassword;
        string password;
        bool csvAllow;
        bool csv;
        StopModeEnum stopMode;
        bool buttonStop;
        bool softwareStop;
        string timeZone;
        bool temporaryPdf;//临时保存归档标记_1

        int battery;
        int pdfLanguage;
        bool pauseAllow;
        bool allowCycleDesc;
        bool repeatedly;
        string probeMode;
        string probModeIamgeFile;
        string deviceAddress;
        string tempUnit;
        bool regulateHAvailable;
        double regulateTValue;
        double regulateHValue;
        string humiUnit;
        bool keyToneAllowAvailable;
        bool alarmToneAllowAvailable;
        string alarmToneInerval;
        string illumination;
        int lightTime;
        string intervalShortened;


        List<int> alarmModeCollection;
        /// <summary>
        /// The list index is the mode code. 0 is the single mode and 1 is the cumulative mode,
        /// matching the order of AlarmTypeList below.
        /// </summary>
        int alarmMode; // 0 是 单一,1 累积
        /// <summary>
        /// The order of this list defines the alarm type codes. Index 0 is single and index 1 is
        /// cumulative. Entries pass through T._, so the device descriptions must carry the same
        /// translated text or IndexOf will not find them.
        /// </summary>
        List<String> AlarmTypeList = new List<string>() { T._("单一"), T._("累积") };

        bool heightTemp3AlarmEnable;
        double heightTemp3AlarmValue;
        int heightTemp3AlarmType;
        string heightTemp3AlarmDelayTime;

        bool heightTemp2AlarmEnable;
        double heightTemp2AlarmValue;
        int heightTemp2AlarmType;
        string heightTemp2AlarmDelayTime;

        bool heightTemp1AlarmEnable;
        double heightTemp1AlarmValue;
        int heightTemp1AlarmType;
        string heightTemp1AlarmDelayTime;

        bool lowerTemp1AlarmEnable;
        double lowerTemp1AlarmValue;
        int lowerTemp1AlarmType;
        string lowerTemp1AlarmDelayTime;

        bool lowerTemp2AlarmEnable;
        double lowerTemp2AlarmValue;
        int lowerTemp2AlarmType;
        string lowerTemp2AlarmDelayTime;

        bool sensor2AlarmAviable;

        bool heightHumi1AlarmEnable;
        double heightHumi1AlarmValue;
        int heightHumi1AlarmType;
        string heightHumi1AlarmDelayTime;

        bool lowerHumi1AlarmEnable;
        double lowerHumi1AlarmValue;
        int lowerHumi1AlarmType;
        string lowerHumi1AlarmDelayTime;
        /// <summary>
        /// These two start as empty strings rather than null, so a COM-built instance still has a
        /// non-null device name.
        /// </summary>
        string deviceName = string.Empty;
        string serialNumber = string.Empty;


        #endregion

        /// <summary>
        /// Builds the full settings from USB parameters. UpperLimitTempValue is indexed directly up
        /// to [2] and LowerLimitTempValue up to [1]. The same holds for AlarmTypeUpperTempDesc,
        /// AlarmTypeLowerTempDesc, AlarmDelayUpperTempValue and AlarmDelayLowerTempValue. The upper
        /// humidity arrays and the lower humidity arrays are each read at [0]. All of these arrays
        /// must be at least that long, or the constructor throws.
        /// </summary>
        public DeviceInfo(USBParameters p)
        {
            DeviceNameSetAvailable = p.DeviceNameSetAvailable;
            // The name is taken only when the device reports that naming is available, and
            // surrounding whitespace is trimmed. Otherwise the name is left empty.
            DeviceName = p.DeviceNameSetAvailable ? p.DeviceName.Trim() : string.Empty;

            SerialNumber = p.SerialNum;

            DeviceStateDesc = p.DeviceStateDesc;

            TravelId = p.TravelNum;
            TravelDesc = p.TravelDesc;
            Interval = p.IntervalValue;
            Cycle = p.CycleValue;
            StartMode = (StartModeEnum)p.StartModelValue;
            StopMode = (StopModeEnum)p.StopModeActualValue;
            StartDelayTime = p.DelayTimeValue;
            // The device timing start is used only when the start mode code is 2. For any other
            // mode, the current time converted to UTC fills the field.
            TimeStartTime = p.StartModelValue == 2 ? p.TimingStart : DateTime.Now.ToUniversalTime();
            ProbeMode = p.SensorTypeTempDesc;
            PasswordAllow = p.PasswordAllowAvailable;
            IsPassword = Convert.ToBoolean(p.PasswordAllowValue);
            // NUL characters are removed before trimming, so padding at the end of a fixed-length
            // field does not become part of the password.
            Password = p.Password.Replace("\0", "").Trim();
            CSVAllow = p.CsvAllowAvilable;
            CSV = Convert.ToBoolean(p.CsvAllowValue);
            ButtonStop = Convert.ToBoolean(p.StopModeSetByButtonValue);
            SoftwareStop = Convert.ToBoolean(p.StopModeSetBySoftwareValue);
            TimeZone = p.TimeZoneDesc;
            TemporaryPdf = Convert.ToBoolean(p.TemporaryPdfValue);//临时保存归档字节解码标记解码

            Battery = p.BatteryValue;
            PdfLanguage = p.PdfLanguageValue;
            PauseAllow = p.PauseAllowAvailable;
            AllowCycleDesc = p.AllowCycleAvailable;
            Repeatedly = p.RepeatedlyStartAvaiable;
            TempUnit = p.Sensor1TempUnitDesc;
            HumiUnit = p.Sensor2HumiUnitDesc;
            RegulateHAvailable = p.RegulateHAvailable;
            RegulateTValue = p.RegulateTValue;
            RegulateHValue = p.RegulateHValue;
            KeyToneAllowAvailable = p.KeyToneAllowAvailable;
            AlarmToneAllowAvailable = p.AlarmToneAllowAvailable;
            AlarmToneInerval = p.AlarmToneInervalDesc;
            Illumination = p.IlluminationDesc;
            LightTime = p.LightValue;
            IntervalShortened = p.IntervalShortenedDesc;

            // The collection is stored by reference, not copied.
            AlarmModeCollection = p.AlarmModeTempCollection;
            AlarmMode = p.AlarmModeTempValue;

            // Only the first three upper temperature limits map to flags. Any further entries fall
            // to the default branch and are ignored. If the array is shorter, the missing flags
            // keep their current value.
            for (int i = 0; i < p.UpperLimitTempValue.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        // A limit counts as enabled unless it equals the unused marker returned by
                        // Consts.Public.UnsedUpperSensor1(p). All three upper temperature slots
                        // compare against that same marker.
                        HeightTemp1AlarmEnable = !(p.UpperLimitTempValue[i] == Consts.Public.UnsedUpperSensor1(p));
                        break;
                    case 1:
                        HeightTemp2AlarmEnable = !(p.UpperLimitTempValue[i] == Consts.Public.UnsedUpperSensor1(p));
                        break;
                    case 2:
                        HeightTemp3AlarmEnable = !(p.UpperLimitTempValue[i] == Consts.Public.UnsedUpperSensor1(p));
                        break;
                    default:
                        break;
                }
            }
            // Only the first two lower temperature limits map to flags. Any further entries are
            // ignored.
            for (int i = 0; i < p.LowerLimitTempValue.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        // A lower temperature limit is disabled when it equals the marker from
                        // Consts.Public.UnsedLowerSensor1(p).
                        LowerTemp1AlarmEnable = !(p.LowerLimitTempValue[i] == Consts.Public.UnsedLowerSensor1(p));
                        break;
                    case 1:
                        LowerTemp2AlarmEnable = !(p.LowerLimitTempValue[i] == Consts.Public.UnsedLowerSensor1(p));
                        break;
                    default:
                        break;
                }
            }
            // The upper humidity limit is enabled only if it matches neither sensor-1 marker and
            // the second sensor alarm is available. The non-short-circuit & evaluates both
            // operands, but the result is the same as with &&.
            HeightHumi1AlarmEnable = !(p.UpperLimitHumiValue[0] == Consts.Public.UnsedUpperSensor1(p)
                || p.UpperLimitHumiValue[0] == Consts.Public.UnsedLowerSensor1(p)
                ) & p.Sensor2AlarmAviable;
            // The lower humidity limit is checked against the sensor-2 markers instead. It is
            // likewise forced off when the second sensor alarm is not available.
            LowerHumi1AlarmEnable = !(p.LowerLimitHumiValue[0] == Consts.Public.UnsedUpperSensor2(p)
                || p.LowerLimitHumiValue[0] == Consts.Public.UnsedLowerSensor2(p)
                )
                & p.Sensor2AlarmAviable;
            // A disabled limit stores Consts.Default.ErrorValueSoftware instead of the device
            // marker. Code reading these values therefore sees one software value for "unused"
            // whatever marker the device used. The enable flags must be set before these lines,
            // because they choose between the two values.
            HeightTemp1AlarmValue = HeightTemp1AlarmEnable ? p.UpperLimitTempValue[0] : Consts.Default.ErrorValueSoftware;
            HeightTemp2AlarmValue = HeightTemp2AlarmEnable ? p.UpperLimitTempValue[1] : Consts.Default.ErrorValueSoftware;
            HeightTemp3AlarmValue = HeightTemp3AlarmEnable ? p.UpperLimitTempValue[2] : Consts.Default.ErrorValueSoftware;

            LowerTemp1AlarmValue = LowerTemp1AlarmEnable ? p.LowerLimitTempValue[0] : Consts.Default.ErrorValueSoftware;

            LowerTemp2AlarmValue = LowerTemp2AlarmEnable ? p.LowerLimitTempValue[1] : Consts.Default.ErrorValueSoftware;

            Sensor2AlarmAviable = p.Sensor2AlarmAviable;
            // Without the second sensor alarm, the humidity limit values are not assigned and keep
            // their existing values.
            if (p.Sensor2AlarmAviable)
            {
                HeightHumi1AlarmValue = HeightHumi1AlarmEnable ? p.UpperLimitHumiValue[0] : Consts.Default.ErrorValueSoftware;

                LowerHumi1AlarmValue = LowerHumi1AlarmEnable ? p.LowerLimitHumiValue[0] : Consts.Default.ErrorValueSoftware;
            }

            // IndexOf gives the type code, 0 or 1. It gives -1 when the device description matches
            // no entry in AlarmTypeList.
            HeightTemp3AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[2]);
            HeightTemp2AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[1]);
            HeightTemp1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[0]);

            LowerTemp1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerTempDesc[0]);
            LowerTemp2AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerTempDesc[1]);

            HeightHumi1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperHumiDesc[0]);

            LowerHumi1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerHumiDesc[0]);

            // Delays are scaled by 10 and stored as text. For example, a raw value of 3 becomes
            // "30".
            HeightTemp3AlarmDelayTime = (p.AlarmDelayUpperTempValue[2] * 10).ToString();
            HeightTemp2AlarmDelayTime = (p.AlarmDelayUpperTempValue[1] * 10).ToString();
            HeightTemp1AlarmDelayTime = (p.AlarmDelayUpperTempValue[0] * 10).ToString();

            LowerTemp1AlarmDelayTime = (p.AlarmDelayLowerTempValue[0] * 10).ToString();

            LowerTemp2AlarmDelayTime = (p.AlarmDelayLowerTempValue[1] * 10).ToString();

            HeightHumi1AlarmDelayTime = (p.AlarmDelayUpperHumiValue[0] * 10).ToString();

            LowerHumi1AlarmDelayTime = (p.AlarmDelayLowerHumiValue[0] * 10).ToString();
        }

        /// <summary>
        /// Builds a reduced settings set from serial port parameters. Only the first upper and
        /// lower temperature limits are copied, unfiltered. Enable flags, alarm types, delays,
        /// start and stop modes and password fields are not set, so they keep their defaults.
        /// DeviceTime is the local time of construction, not a value read from the device.
        /// </summary>
        public DeviceInfo(COMParameters p)
        {
            DeviceTime = DateTime.Now;
            SerialNumber = p.SerialNum;
            TravelDesc = p.TravelDesc;
            Interval = p.IntervalValue;

            ProbeMode = p.SensorTypeTempDesc;

            TempUnit = p.Sensor1TempUnitDesc;
            HumiUnit = p.Sensor2HumiUnitDesc;
            RegulateHAvailable = p.RegulateHAvailable;
            RegulateTValue = p.RegulateTValue;
            RegulateHValue = p.RegulateHValue;
            KeyToneAllowAvailable = p.KeyToneAllowAvailable;
            AlarmToneAllowAvailable = p.AlarmToneAllowAvailable;
            AlarmToneInerval = p.AlarmToneInervalDesc;
            Illumination = p.IlluminationDesc;

            IntervalShortened = p.IntervalShortenedDesc;
            // The address is kept as text for display.
            DeviceAddress = p.NewDeviceAddress.ToString();

            // Unlike the USB path, no unused-marker check is applied, so a marker value is shown
            // as it is.
            HeightTemp1AlarmValue = p.UpperLimitTempValue[0];

            LowerTemp1AlarmValue = p.LowerLimitTempValue[0];

            // The humidity limits are copied only when the second sensor alarm is available.
            // Otherwise they stay at the default of 0.
            if (p.Sensor2AlarmAviable)
            {
                HeightHumi1AlarmValue = p.UpperLimitHumiValue[0];

                LowerHumi1AlarmValue = p.LowerLimitHumiValue[0];
            }
        }

        #region 属性 不要换行
        public bool DeviceNameSetAvailable
        {
            get { return deviceNameSetAvailable; }
            set
            {
                if (deviceNameSetAvailable != value)
                {
                    deviceNameSetAvailable = value;
                    OnPropertyChanged("DeviceNameSetAvailable");
                }
            }
        }
        public string DeviceName
        {
            get { return deviceName; }
            set
            {
                if (deviceName != value)
                {
                    deviceName = value;
                    OnPropertyChanged("DeviceName");
                }
            }
        }

        /// <summary>
        /// 设备时间
        /// </summary>
        public DateTime DeviceTime
        {
            get { return deviceTime; }
            set
            {
                if (deviceTime != value)
                {
                    deviceTime = value;
                    OnPropertyChanged("DeviceTime");
                }
            }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                if (serialNumber != value)
                {
                    serialNumber = value;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        public string DeviceStateDesc
        {
            get { return deviceStateDesc; }
            set
            {
                if (deviceStateDesc != value)
                {
                    deviceStateDesc = value;
                    OnPropertyChanged("DeviceStateDesc");
                }
            }
        }
        public string TravelId
        {
            get { return travelId; }
            set
            {
                if (travelId != value)
                {
                    travelId = value;
                    OnPropertyChanged("TravelId");
                }
            }
        }
        public string TravelDesc
        {
            get { return travelDesc; }
            set
            {
                if (travelDesc != value)
                {
                    travelDesc = value;
                    OnPropertyChanged("TravelDesc");
                }
            }
        }

        public double Interval
        {
            get { return interval; }
            set
            {
                if (interval != value)
                {
                    interval = value;
                    OnPropertyChanged("Interval");
                }
            }
        }
        public double Cycle
        {
            get { return cycle; }
            set
            {
                if (cycle != value)
                {
                    cycle = value;
                    OnPropertyChanged("Cycle");
                }
            }
        }
        public StartModeEnum StartMode
        {
            get { return startMode; }
            set
            {
                if (startMode != value)
                {
                    startMode = value;
                    OnPropertyChanged("StartMode");
                }
            }
        }

        /// <summary>
        /// 延迟启动
        /// </summary>
        public int StartDelayTime
        {
            get { return startDelayTime; }
            set
            {
                if (startDelayTime != value)
                {
                    startDelayTime = value;
                    OnPropertyChanged("StartDelayTime");
                }
            }
        }
        public DateTime TimeStartTime
        {
            get { return timeStartTime; }
            set
            {
                if (timeStartTime != value)
                {
                    timeStartTime = value;
                    OnPropertyChanged("TimeStartTime");
                }
            }
        }
        public bool PasswordAllow
        {
            get { return passwordAllow; }
            set
            {
                if (passwordAllow != value)
                {
                    passwordAllow = value;
                    OnPropertyChanged("PasswordAllow");
                }
            }
        }
        public bool IsPassword
        {
            get { return isPassword; }
            set
            {
                if (isPassword != value)
                {
                    isPassword = value;
                    OnPropertyChanged("IsPassword");
                }
            }
        }
        public string Password
        {
            get { return password; }
            set
            {
                if (password != value)
                {
                    password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        public bool CSVAllow
        {
            get { return csvAllow; }
            set
            {
                if (csvAllow != value)
                {
                    csvAllow = value;
                    OnPropertyChanged("CSVAllow");
                }
            }
        }
        public bool CSV
        {
            get { return csv; }
            set
            {
                if (csv != value)
                {
                    csv = value;
                    OnPropertyChanged("CSV");
                }
            }
        }
        public StopModeEnum StopMode
        {
            get { return stopMode; }
            set
            {
                if (stopMode != value)
                {
                    stopMode = value;
                    OnPropertyChanged("StopMode");
                }
            }
        }
        public bool ButtonStop
        {
            get { return buttonStop; }
            set
            {
                if (buttonStop != value)
                {
                    buttonStop = value;
                    OnPropertyChanged("ButtonStop");
                }
            }
        }
        public bool SoftwareStop
        {
            get { return softwareStop; }
            set
            {
                if (softwareStop != value)
                {
                    softwareStop = value;
                    OnPropertyChanged("SoftwareStop");
                }
            }
        }
        public string TimeZone
        {
            get { return timeZone; }
            set
            {
                if (timeZone != value)
                {
                    timeZone = value;
                    OnPropertyChanged("TimeZone");
                }
            }
        }

        public bool TemporaryPdf
        {
            get { return temporaryPdf; }
            set
            {
                if (temporaryPdf != value)
                {
                    temporaryPdf = value;
                    OnPropertyChanged("TemporaryPdf");
                }
            }
        }
        /// <summary>
        /// Incoming values are level codes that are stored as percentages. Codes 0 and 1 give 0,
        /// code 2 gives 20, code 3 gives 60, and code 4 or any other value, including negatives,
        /// gives 100.
        /// </summary>
        public int Battery
        {
            get { return battery; }
            set
            {
                // The guard compares the incoming code with the stored percentage, not with the
                // previous code. For example, a stored 20 followed by an incoming 20 skips the
                // update entirely. A stored 0 followed by an incoming 1 passes the guard and
                // stores 0 again.
                if (battery != value)
                {
                    // When the guard passes, a notification is raised even if the mapped
                    // percentage equals the stored one.
                    switch (value)
                    {
                        case 0:
                            battery = 0;
                            break;
                        case 1:
                            battery = 0;
                            break;
                        case 2:
                            battery = 20;
                            break;
                        case 3:
                            battery = 60;
                            break;
                        case 4:
                            battery = 100;
                            break;
                        default:
                            battery = 100;
                            break;
                    }
                    OnPropertyChanged("Battery");
                }
            }
        }
        public int PdfLanguage
        {
            get { return pdfLanguage; }
            set
            {
                if (pdfLanguage != value)
                {
                    pdfLanguage = value;
                    OnPropertyChanged("PdfLanguage");
                }
            }
        }
        public bool PauseAllow
        {
            get { return pauseAllow; }
            set
            {
                if (pauseAllow != value)
                {
                    pauseAllow = value;
                    OnPropertyChanged("PauseAllow");
                }
            }
        }
        public bool AllowCycleDesc
        {
            get { return allowCycleDesc; }
            set
            {
                if (allowCycleDesc != value)
                {
                    allowCycleDesc = value;
                    OnPropertyChanged("AllowCycleDesc");
                }
            }
        }
        public bool Repeatedly
        {
            get { return repeatedly; }
            set
            {
                if (repeatedly != value)
                {
                    repeatedly = value;
                    OnPropertyChanged("Repeatedly");
                }
            }
        }
        public string ProbeMode
        {
            get { return probeMode; }
            set
            {
                if (probeMode != value)
                {
                    probeMode = value;
                    OnPropertyChanged("ProbeMode");
                }
            }
        }
        public string ProbModeIamgeFile
        {
            get { return probModeIamgeFile; }
            set
            {
                if (probModeIamgeFile != value)
                {
                    probModeIamgeFile = value;
                    OnPropertyChanged("ProbModeIamgeFile");
                }
            }
        }
        public string DeviceAddress
        {
            get { return deviceAddress; }
            set
            {
                if (deviceAddress != value)
                {
                    deviceAddress = value;
                    OnPropertyChanged("DeviceAddress");
                }
            }
        }
        public string TempUnit
        {
            get { return tempUnit; }
            set
            {
                if (tempUnit != value)
                {
                    tempUnit = value;
                    OnPropertyChanged("TempUnit");
                }
            }
        }
        //液体回归校准开关
        public bool RegulateHAvailable
        {
            get { return regulateHAvailable; }
            set
            {
                if (regulateHAvailable != value)
                {
                    regulateHAvailable = value;
                    OnPropertyChanged("RegulateHAvailable");
                }
            }
        }
        //液体回归校准T
        public double RegulateTValue
        {
            get { return regulateTValue; }
            set
            {
                if (regulateTValue != value)
                {
                    regulateTValue = value;
                    OnPropertyChanged("RegulateTValue");
                }
            }
        }
        //液体回归校准H
        public double RegulateHValue
        {
            get { return regulateHValue; }
            set
            {
                if (regulateHValue != value)
                {
                    regulateHValue = value;
                    OnPropertyChanged("RegulateHValue");
                }
            }
        }
        public string HumiUnit
        {
            get { return humiUnit; }
            set
            {
                if (humiUnit != value)
                {
                    humiUnit = value;
                    OnPropertyChanged("HumiUnit");
                }
            }
        }
        public bool KeyToneAllowAvailable
        {
            get { return keyToneAllowAvailable; }
            set
            {
                if (keyToneAllowAvailable != value)
                {
                    keyToneAllowAvailable = value;
                    OnPropertyChanged("KeyToneAllowAvailable");
                }
            }
        }
        public bool AlarmToneAllowAvailable
        {
            get { return alarmToneAllowAvailable; }
            set
            {
                if (alarmToneAllowAvailable != value)
                {
                    alarmToneAllowAvailable = value;
                    OnPropertyChanged("AlarmToneAllowAvailable");
                }
            }
        }
        public string AlarmToneInerval
        {
            get { return alarmToneInerval; }
            set
            {
                if (alarmToneInerval != value)
                {
                    alarmToneInerval = value;
                    OnPropertyChanged("AlarmToneInerval");
                }
            }
        }
        public string Illumination
        {
            get { return illumination; }
            set
            {
                if (illumination != value)
                {
                    illumination = value;
                    OnPropertyChanged("Illumination");
                }
            }
        }
        public int LightTime
        {
            get { return lightTime; }
            set
            {
                if (lightTime != value)
                {
                    lightTime = value;
                    OnPropertyChanged("LightTime");
                }
            }
        }
        public string IntervalShortened
        {
            get { return intervalShortened; }
            set
            {
                if (intervalShortened != value)
                {
                    intervalShortened = value;
                    OnPropertyChanged("IntervalShortened");
                }
            }
        }

        public List<int> AlarmModeCollection
        {
            get { return alarmModeCollection; }
            set
            {
                // This compares list references, not contents. Assigning a different list with the
                // same items still raises a notification, and changing the current list in place
                // raises none.
                if (alarmModeCollection != value)
                {
                    alarmModeCollection = value;
                    OnPropertyChanged("AlarmModeCollection");
                }
            }
        }

        public int AlarmMode
        {
            get { return alarmMode; }
            set
            {
                if (alarmMode != value)
                {
                    alarmMode = value;
                    OnPropertyChanged("AlarmMode");
                }
            }
        }

        #region  温度3
        public bool HeightTemp3AlarmEnable
        {
            get { return heightTemp3AlarmEnable; }
            set
            {
                if (heightTemp3AlarmEnable != value)
                {
                    heightTemp3AlarmEnable = value;
                    OnPropertyChanged("HeightTemp3AlarmEnable");
                }
            }
        }
        public double HeightTemp3AlarmValue
        {
            get { return heightTemp3AlarmValue; }
            set
            {
                if (heightTemp3AlarmValue != value)
                {
                    heightTemp3AlarmValue = value;
                    OnPropertyChanged("HeightTemp3AlarmValue");
                }
            }
        }
        public int HeightTemp3AlarmType
        {
            get { return heightTemp3AlarmType; }
            set
            {
                if (heightTemp3AlarmType != value)
                {
                    heightTemp3AlarmType = value;
                    OnPropertyChanged("HeightTemp3AlarmType");
                }
            }
        }
        public string HeightTemp3AlarmDelayTime
        {
            get { return heightTemp3AlarmDelayTime; }
            set
            {
                if (heightTemp3AlarmDelayTime != value)
                {
                    heightTemp3AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp3AlarmDelayTime");
                }
            }
        }

        #endregion

        #region 温度2
        public bool HeightTemp2AlarmEnable
        {
            get { return heightTemp2AlarmEnable; }
            set
            {
                if (heightTemp2AlarmEnable != value)
                {
                    heightTemp2AlarmEnable = value;
                    OnPropertyChanged("HeightTemp2AlarmEnable");
                }
            }
        }
        public double HeightTemp2AlarmValue
        {
            get { return heightTemp2AlarmValue; }
            set
            {
                if (heightTemp2AlarmValue != value)
                {
                    heightTemp2AlarmValue = value;
                    OnPropertyChanged("HeightTemp2AlarmValue");
                }
            }
        }
        public int HeightTemp2AlarmType
        {
            get { return heightTemp2AlarmType; }
            set
            {
                if (heightTemp2AlarmType != value)
                {
                    heightTemp2AlarmType = value;
                    OnPropertyChanged("HeightTemp2AlarmType");
                }
            }
        }
        public string HeightTemp2AlarmDelayTime
        {
            get { return heightTemp2AlarmDelayTime; }
            set
            {
                if (heightTemp2AlarmDelayTime != value)
                {
                    heightTemp2AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp2AlarmDelayTime");
                }
            }
        }

        #endregion

        #region 温度1
        public bool HeightTemp1AlarmEnable
        {
            get { return heightTemp1AlarmEnable; }
            set
            {
                if (heightTemp1AlarmEnable != value)
                {
                    heightTemp1AlarmEnable = value;
                    OnPropertyChanged("HeightTemp1AlarmEnable");
                }
            }
        }
        public double HeightTemp1AlarmValue
        {
            get { return heightTemp1AlarmValue; }
            set
            {
                if (heightTemp1AlarmValue != value)
                {
                    heightTemp1AlarmValue = value;
                    OnPropertyChanged("HeightTemp1AlarmValue");
                }
            }
        }
        public int HeightTemp1AlarmType
        {
            get { return heightTemp1AlarmType; }
            set
            {
                if (heightTemp1AlarmType != value)
                {
                    heightTemp1AlarmType = value;
                    OnPropertyChanged("HeightTemp1AlarmType");
                }
            }
        }
        public string HeightTemp1AlarmDelayTime
        {
            get { return heightTemp1AlarmDelayTime; }
            set
            {
                if (heightTemp1AlarmDelayTime != value)
                {
                    heightTemp1AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp1AlarmDelayTime");
                }
            }
        }
        #endregion

        #region 低温度1
        public bool LowerTemp1AlarmEnable
        {
            get { return lowerTemp1AlarmEnable; }
            set
            {
                if (lowerTemp1AlarmEnable != value)
                {
                    lowerTemp1AlarmEnable = value;
                    OnPropertyChanged("LowerTemp1AlarmEnable");
                }
            }
        }
        public double LowerTemp1AlarmValue
        {
            get { return lowerTemp1AlarmValue; }
            set
            {
                if (lowerTemp1AlarmValue != value)
                {
                    lowerTemp1AlarmValue = value;
                    OnPropertyChanged("LowerTemp1AlarmValue");
                }
            }
        }
        public int LowerTemp1AlarmType
        {
            get { return lowerTemp1AlarmType; }
            set
            {
                if (lowerTemp1AlarmType != value)
                {
                    lowerTemp1AlarmType = value;
                    OnPropertyChanged("LowerTemp1AlarmType");
                }
            }
        }
        public string LowerTemp1AlarmDelayTime
        {
            get { return lowerTemp1AlarmDelayTime; }
            set
            {
                if (lowerTemp1AlarmDelayTime != value)
                {
                    lowerTemp1AlarmDelayTime = value;
                    OnPropertyChanged("LowerTemp1AlarmDelayTime");
                }
            }
        }
        #endregion

        #region 低温度2
        public bool LowerTemp2AlarmEnable
        {
            get { return lowerTemp2AlarmEnable; }
            set
            {
                if (lowerTemp2AlarmEnable != value)
                {
                    lowerTemp2AlarmEnable = value;
                    OnPropertyChanged("LowerTemp2AlarmEnable");
                }
            }
        }
        public double LowerTemp2AlarmValue
        {
            get { return lowerTemp2AlarmValue; }
            set
            {
                if (lowerTemp2AlarmValue != value)
                {
                    lowerTemp2AlarmValue = value;
                    OnPropertyChanged("LowerTemp2AlarmValue");
                }
            }
        }
        public int LowerTemp2AlarmType
        {
            get { return lowerTemp2AlarmType; }
            set
            {
                if (lowerTemp2AlarmType != value)
                {
                    lowerTemp2AlarmType = value;
                    OnPropertyChanged("LowerTemp2AlarmType");
                }
            }
        }
        public string LowerTemp2AlarmDelayTime
        {
            get { return lowerTemp2AlarmDelayTime; }
            set
            {
                if (lowerTemp2AlarmDelayTime != value)
                {
                    lowerTemp2AlarmDelayTime = value;
                    OnPropertyChanged("LowerTemp2AlarmDelayTime");
                }
            }
        }
        #endregion


        public bool Sensor2AlarmAviable
        {
            get { return sensor2AlarmAviable; }
            set
            {
                if (sensor2AlarmAviable != value)
                {
                    sensor2AlarmAviable = value;
                    OnPropertyChanged("Sensor2AlarmAviable");
                }
            }
        }

        #region 高湿度1
        public bool HeightHumi1AlarmEnable
        {
            get { return heightHumi1AlarmEnable; }
            set
            {
                if (heightHumi1AlarmEnable != value)
                {
                    heightHumi1AlarmEnable = value;
                    OnPropertyChanged("HeightHumi1AlarmEnable");
                }
            }
        }
        public double HeightHumi1AlarmValue
        {
            get { return heightHumi1AlarmValue; }
            set
            {
                if (heightHumi1AlarmValue != value)
                {
                    heightHumi1AlarmValue = value;
                    OnPropertyChanged("HeightHumi1AlarmValue");
                }
            }
        }
        public int HeightHumi1AlarmType
        {
            get { return heightHumi1AlarmType; }
            set
            {
                if (heightHumi1AlarmType != value)
                {
                    heightHumi1AlarmType = value;
                    OnPropertyChanged("HeightHumi1AlarmType");
                }
            }
        }
        public string HeightHumi1AlarmDelayTime
        {
            get { return heightHumi1AlarmDelayTime; }
            set
            {
                if (heightHumi1AlarmDelayTime != value)
                {
                    heightHumi1AlarmDelayTime = value;
                    OnPropertyChanged("HeightHumi1AlarmDelayTime");
                }
            }
        }
        #endregion
        #region 低湿度1
        public bool LowerHumi1AlarmEnable
        {
            get { return lowerHumi1AlarmEnable; }
            set
            {
                if (lowerHumi1AlarmEnable != value)
                {
                    lowerHumi1AlarmEnable = value;
                    OnPropertyChanged("LowerHumi1AlarmEnable");
                }
            }
        }
        public double LowerHumi1AlarmValue
        {
            get { return lowerHumi1AlarmValue; }
            set
            {
                if (lowerHumi1AlarmValue != value)
                {
                    lowerHumi1AlarmValue = value;
                    OnPropertyChanged("LowerHumi1AlarmValue");
                }
            }
        }
        public int LowerHumi1AlarmType
        {
            get { return lowerHumi1AlarmType; }
            set
            {
                if (lowerHumi1AlarmType != value)
                {
                    lowerHumi1AlarmType = value;
                    OnPropertyChanged("LowerHumi1AlarmType");
                }
            }
        }
        public string LowerHumi1AlarmDelayTime
        {
            get { return lowerHumi1AlarmDelayTime; }
            set
            {
                if (lowerHumi1AlarmDelayTime != value)
                {
                    lowerHumi1AlarmDelayTime = value;
                    OnPropertyChanged("LowerHumi1AlarmDelayTime");
                }
            }
        }
        #endregion
        #endregion

    }



}
