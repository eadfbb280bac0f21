using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using LanroVel.Consts;

namespace LanroVel.Models
{
    [Serializable]
    public partial class Parameters :ICloneable
    {
        #region TemTempUp
        /// <summary>
        /// Keys are sensor type codes and values are translated names. The dictionary is filled
        /// when the object is created, so the names use the language active at that time.
        /// </summary>
        public Dictionary<int, String> SensorTypeTempKVs = new Dictionary<int, string>
        {
            {11,T._("内置")},{4,T._("外置")}
        };


        /// <summary>
        /// 此现象表示当前累计超温时间
        /// </summary>
        public virtual string[] TotalTimeUpTempDesc
        {
            get;
            set;
        } = new string[] { "", "", "" };

        /// <summary>
        /// 此参数表示报警开关
        /// </summary>
        public virtual string[] AlarmStatusUpTempDesc
        {
            get;
            set;
        } = new string[] { "", "", "" };

        public Parameters()
        {
            // Starts the serial number as empty, not null, so the DeviceName fallback never
            // returns null.
            SerialNum = "";

            // Each limit and alarm array has three slots. Code that indexes them assumes length 3,
            // and subclasses that assign new arrays have to keep it.
            UpperLimitTempValue = new float[3];
            LowerLimitTempValue = new float[3];

            UpperLimitHumiValue = new float[3];
            LowerLimitHumiValue = new float[3];

            AlarmDelayUpperTempValue = new int[3];
            AlarmDelayLowerTempValue = new int[3];
            AlarmDelayUpperHumiValue = new int[3];
            AlarmDelayLowerHumiValue = new int[3];

            AlarmEventUpTemp = new int[3];
            AlarmTypeUpperTempValue = new int[3];
            AlarmTypeLowerTempValue = new int[3];
            AlarmEventDownTemp = new int[3];


            // Lists start empty so that callers can add to them without null checks. Signs and
            // Logs are not created here and stay null.
            MarkRecordList = new List<Record>();
            MarkRecord = new List<string>();
            AlarmStatusUpTempValue = new int[] { 0, 0, 0 };
            AlarmStatusDownTempValue = new int[] { 0, 0, 0 };

            // These assignments replace the three-empty-string arrays from the property
            // initializers with arrays of nulls.
            TotalTimeUpTempDesc = new string[3];
            TotalTimeDownTempDesc = new string[3];

            TotalTimeUpTempValue = new int[] { 0, 0, 0 };
            TotalTimeDownTempValue = new int[] { 0, 0, 0 };
            Sensor2HumiUnitDesc = "%RH";

            RegulateRangeMaxTemp = 5F;
            RegulateRangeMinTemp = -5F;
            RegulateIncrementTemp = 0.1F;

            AlarmRangeMaxTemp = 90F;
            AlarmRangeMinTemp = -40F;
            MeasuringRangeUpperTemp = 70F;
            MeasuringRangeLowerTemp = -30F;

            MeasuringRangeUpperHumi = 100F;
            MeasuringRangeLowerHumi = 0F;

            AlarmTypeLowerTempValue = new int[3];
            AlarmTypeUpperHumiValue = new int[3];
            AlarmTypeLowerHumiValue = new int[3];

            // The record table comes from Public.CreateTable. The Clone(String) sort needs this
            // table to have the Time column.
            RecordDT = Public.CreateTable();
            AlarmStatusUpHumiValue = new int[3];

            TotalTimeUpHumiValue = new int[3];
            TotalTimeUpHumiDesc = new string[3];
            AlarmEventUpHumi = new int[3];

            AlarmStatusDownHumiValue = new int[3];

            TotalTimeDownHumiValue = new int[3];
            TotalTimeDownHumiDesc = new string[3];
            AlarmEventDwonHumi = new int[3];

            AlarmStatusUpTempDesc = new string[3];
            AlarmStatusDownTempDesc = new string[3];
            AlarmDelayUpperHumiDesc = new string[3];
            AlarmDelayLowerHumiDesc = new string[3];
            AlarmDelayUpperTempDesc = new string[3];
            AlarmDelayLowerTempDesc = new string[3];
            AlarmStatusUpHumiDesc = new string[3];
            AlarmStatusDownHumiDesc = new string[3];

            UpperLimitTempAviable = new bool[] { false, false, false };
            LowerLimitTempAviable = new bool[] { false, false, false };

            AlarmDelayUpperTempAviable = new bool[] { false, false, false };
            AlarmDelayLowerTempAviable = new bool[] { false, false, false };

            AlarmDelayUpperHumiAviable = new bool[] { false, false, false };
            AlarmDelayLowerHumiAviable = new bool[] { false, false, false };

            TotalTimeUpTempAviable = new bool[] { false, false, false };
            TotalTimeDownTempAviable = new bool[] { false, false, false };
            TotalTimeUpHumiAviable = new bool[] { false, false, false };
            TotalTimeDownHumiAviable = new bool[] { false, false, false };

            AlarmStatusUpTempAviable = new bool[] { false, false, false };
            AlarmStatusDownTempAviable = new bool[] { false, false, false };
            AlarmStatusUpHumiAviable = new bool[] { false, false, false };
            AlarmStatusDownHumiAviable = new bool[] { false, false, false };

            AlarmTypeUpperTempAviable = new bool[] { false, false, false };
            AlarmTypeLowerTempAviable = new bool[] { false, false, false };
            AlarmTypeUpperHumiAviable = new bool[] { false, false, false };
            AlarmTypeLowerHumiAviable = new bool[] { false, false, false };
            AlarmEventUpTempAviable = new bool[] { false, false, false };
            AlarmEventDownTempAviable = new bool[] { false, false, false };
            AlarmEventUpHumiAviable = new bool[] { false, false, false };
            AlarmEventDownHumiAviable = new bool[] { false, false, false };
            AlarmUpperViableTemp = new bool[] { false, false, false };
            AlarmLowerViableTemp = new bool[] { false, false, false };
            AlarmUpperViableHumi = new bool[] { false, false, false };
            AlarmLowerViableHumi = new bool[] { false, false, false };

            // The first-alarm times start at the zero marker, so their texts show not applicable
            // until a real alarm time is set.
            FirstTiggeredHumiValue = Consts.Default.ZeroDateTime1;
            FirstTiggeredTempValue = Consts.Default.ZeroDateTime1;

            AlarmRangeMaxHumi = 100F;
            AlarmRangeMinHumi = 0F;

            RegulateRangeMaxHumi = 20F;
            RegulateRangeMinHumi = -20F;

            TempAlarmUpperSelectState = new Int32[] { 0, 0, 0 };
            TempAlarmLowerSelectState = new Int32[] { 0, 0, 0 };
            HumiAlarmUpperSelectState = new Int32[] { 0, 0, 0 };
            HumiAlarmLowerSelectState = new Int32[] { 0, 0, 0 };

            IsCompatible = false;
            ShadowNumber = 0;
            // Kept as the literal "Unknow"; code that compares against it needs the same spelling.
            expectStopTime = "Unknow";
            EltType = false;

            Sensor1TempName = T._("温度");
            Sensor2HumiName = T._("湿度");

            MeasureRangeTempUpperC = 70F;
            MeasureRangeTempLowerC = -30F;

            // The unused-sensor limits default to ±300. 300 is also one of the IsNAData markers.
            UnsedUpperSensor1 = 300F;
            UnsedLowerSensor1 = -300F;
            UnsedUpperSensor2 = 300F;
            UnsedLowerSensor2 = -300F;

            Template = false;

            IlluminationAviable = false;

            DeviceNameSetAvailable = false;

            GeographicInfos = new List<string>();

            ShockList = new List<Shock>();
        }
        #endregion

        #region base

        /// <summary>
        /// 通信协议，为兼容以前的程序
        /// </summary>
        public Int32 DeviceProtocolMode { get; set; }
     
        /// <summary>
        /// 协议版本
        /// </summary>
        public virtual Int32 ProtocolVersion { get; set; }


        /// <summary>
        /// 是否支持升级固件
        /// </summary>
        public virtual Boolean SupporUpdateFirmware { get; set; }

        /// <summary>
        /// 固件升级字节加密类型
        /// </summary>
        public virtual Int32 FirmwareEncryptMode { get; set; }

        /// <summary>
        /// 工作模式
        /// </summary>
        public Int32 DeviceWorkMode { get; set; }

        /// <summary>
        /// 是否为模板
        /// </summary>
        public Boolean Template { get; set; }


        String _deviceName = "";

        /// <summary>
        /// 设备名称，用于客户区分设备
        /// </summary>
        public string DeviceName
        {
            get
            {
                // The name is empty unless the device supports setting it. When it does, a blank
                // stored name falls back to the serial number.
                if (DeviceNameSetAvailable)
                {
                    if (!String.IsNullOrEmpty(_deviceName))
                    {
                        // Trims on read, so stored padding never reaches the display.
                        return _deviceName.Trim();
                    }
                    return SerialNum;
                }
                return String.Empty;

            }
            set { _deviceName = value; }
        }

        /// <summary>
        /// 设备名称设置功能是否可用
        /// </summary>
        public virtual Boolean DeviceNameSetAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// 没有使用的传感器的上限温度
        /// </summary>
        public virtual Single UnsedUpperSensor1
        {
            get;
            set;
        }

        /// <summary>
        /// 没有使用的传感器的下限温度
        /// </summary>
        public virtual Single UnsedLowerSensor1
        {
            get;
            set;
        }

        /// <summary>
        /// 没有使用的传感器的上限温度
        /// </summary>
        public virtual Single UnsedUpperSensor2
        {
            get;
            set;
        }

        /// <summary>
        /// 没有使用的传感器的下限温度
        /// </summary>
        public virtual Single UnsedLowerSensor2
        {
            get;
            set;
        }

        /// <summary>
        /// [光感]是否有可用项
        /// </summary>
        public virtual Boolean IlluminationAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [光感]值 0未亮过 1亮过
        /// </summary>
        public virtual Int32 IlluminationValue
        {
            get;
            set;
        }

        /// <summary>
        /// [光感]描述 已亮过 未亮过
        /// </summary>
        public virtual String IlluminationDesc
        {
            get;
            set;
        }

        public virtual void SetIllumination(String Desc)
        {

        }

        /// <summary>
        /// 能否设为计时(注意,重启前后不一样)
        /// </summary>
        public Boolean CanSet
        {
            get
            {
                // The QC setting allows timing regardless of work mode or state.
                if (Consts.Segment.IsQCUse)
                {
                    return true;
                }

                switch (this.DeviceWorkMode)
                {
                    case 0:
                        return false;
                    case 1:
                        // In work mode 1, a device state of 7 or higher blocks timing. State
                        // values below 7 allow it.
                        if (DeviceStateValue >= 7)
                        {
                            return false;
                        }
                        return true;
                    case 2:
                        return true;
                    // Work mode 0 and any unknown mode both deny timing.
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 是否兼容
        /// </summary>
        public virtual Boolean IsCompatible
        {
            get;
            set;
        }

        public String DataName
        {
            get;
            set;
        }

        /// <summary>
        /// 型号（数值）
        /// </summary>
        public virtual Int32 ModelValue
        {
            get;
            set;
        }

        /// <summary>
        /// 型号（描述）
        /// </summary>
        public virtual String ModelDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 产品码
        /// </summary>
        public virtual String ProductCode
        {
            get;
            set;
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public virtual String SerialNum
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可以开关帐号
        /// </summary>
        public virtual Boolean TravelNumAvailable
        {
            get;
            set;
        }

        /// <summary>
        ///  子帐号
        /// </summary>
        public virtual String TravelNum
        {
            get;
            set;
        }

        /// <summary>
        ///  子帐号
        /// </summary>
        public virtual String TravelDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 自定义型号
        /// </summary>
        public virtual Int32 ProductProperty
        {
            get;
            set;
        }

        /// <summary>
        /// 自定义型号 描述
        /// </summary>
        public virtual String CustomModellDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 自定义编码
        /// </summary>
        public virtual String CfgCodeDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 温度单位码值
        /// </summary>
        public virtual Int32 SensorTempUnitVAL
        {
            get;
            set;
        }

        /// <summary>
        /// 温度单位
        /// </summary>
        public virtual String Sensor1TempUnitDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 温度名称
        /// </summary>
        public virtual String Sensor1TempName
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度单位
        /// </summary>
        public virtual Int32 Sensor2HumiUnitVAL
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度单位
        /// </summary>
        public virtual String Sensor2HumiUnitDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度名称
        /// </summary>
        public virtual String Sensor2HumiName
        {
            get;
            set;
        }

        /// <summary>
        /// [循环周期]是否可用
        /// </summary>
        public virtual Boolean AllowCycleAvailable
        {
            get;
            set;
        }

        public virtual void SetAllowCycle(String cycle)
        {

        }

        /// <summary>
        /// 传感器数量(数值)
        /// </summary>
        public virtual Int32 SensorNumberValue
        {
            get;
            set;
        }

        /// <summary>
        /// 温度传感器类型(数值)
        /// </summary>
        public virtual Int32 SensorTypeValue
        {
            get;
            set;
        }

        public virtual String SensorTypeTempDesc
        {
            get;
            set;
        }

        public virtual List<String> SensorTypeTempCollection
        {
            get; set;
        }

        /// <summary>
        /// 湿度传感器类型(数值)
        /// </summary>
        public Int32 SensorTypeHumi
        {
            get;
            set;
        }

        public virtual void SetSensorType(String Desc)
        {

        }

        /// <summary>
        /// 表示传感器类型设置是否可用，不可用时，不再发送包，以免索引错误，一般是ECC类型
        /// </summary>
        public Boolean SensorSetAvailable
        {
            get;
            set;
        }

        #endregion

        #region Limit

        public virtual Single[] UpperLimitTempValue
        {
            get;
            set;
        }

        /// <summary>
        /// 上限温度
        /// </summary>

        public virtual String[] UpperLimitTempDSC
        {
            get;
            set;
        }

        public virtual String[] LowerLimitTempDSC
        {
            get;
            set;
        }

        public virtual String[] UpperLimitHumiDSC
        {
            get;
            set;
        }

        public virtual String[] LowerLimitHumiDSC
        {
            get;
            set;
        }

        /// <summary>
        /// 测量量程上限
        /// </summary>
        public Single MeasureRangeTempUpperC
        {
            get;
            set;
        }

        /// <summary>
        /// 测量量程下限
        /// </summary>
        public Single MeasureRangeTempLowerC
        {
            get;
            set;
        }

        /// <summary>
        /// F测量量程上限
        /// </summary>
        public Single MeasureRangeTempUpperF
        {
            // Converts Celsius to Fahrenheit and rounds to one decimal. For example, 70 °C gives
            // 70 × 9 / 5 + 32 = 158.0 °F.
            get { return (Single)Math.Round((double)(MeasureRangeTempUpperC * 9F / 5F + 32F), 1); }
        }

        /// <summary>
        /// F测量量程下限
        /// </summary>
        public Single MeasureRangeTempLowerF
        {
            // Same conversion for the lower bound. For example, -30 °C gives -30 × 9 / 5 + 32 =
            // -22.0 °F.
            get { return (Single)Math.Round((double)(MeasureRangeTempLowerC * 9F / 5F + 32F), 1); }
        }

        /// <summary>
        /// [上限温度]可用
        /// </summary>
        public virtual Boolean[] UpperLimitTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// 下限温度
        /// </summary>
        public virtual Single[] LowerLimitTempValue
        {
            get;
            set;
        }

        /// <summary>
        /// [下限温度]可用
        /// </summary>
        public virtual Boolean[] LowerLimitTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// 上限湿度
        /// </summary>
        public virtual Single[] UpperLimitHumiValue
        {
            get;
            set;
        }

        /// <summary>
        /// [上限湿度]可用
        /// </summary>
        public virtual Boolean[] UpperLimitHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// 下限湿度
        /// </summary>
        public virtual Single[] LowerLimitHumiValue
        {
            get;
            set;
        }
        /// <summary>
        /// [下限湿度]可用
        /// </summary>
        public virtual Boolean[] LowerLimitHumiAviable
        {
            get;
            set;
        }

        public Int32[] TempAlarmUpperSelectState { get; set; }//温度上限选中状态

        public Int32[] TempAlarmLowerSelectState { get; set; }//温度下限选中状态

        public Int32[] HumiAlarmUpperSelectState { get; set; }//湿度上限选中状态

        public Int32[] HumiAlarmLowerSelectState { get; set; }//湿度下限选中状态

        /// <summary>
        /// 温度测量量程上限（重启有可能变化）
        /// </summary>
        public virtual Single MeasuringRangeUpperTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 温度测量量程下限（重启有可能变化）
        /// </summary>
        public virtual Single MeasuringRangeLowerTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度测量量程上限
        /// </summary>
        public virtual Single MeasuringRangeUpperHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度测量量程下限
        /// </summary>
        public virtual Single MeasuringRangeLowerHumi
        {
            get;
            set;
        }

        #endregion

        #region TimeConfiguration

        /// <summary>
        /// 将强制设置进行时间差处理
        /// </summary>
        public virtual void UTCToLocalTime(Int32 timeZone, DateTime previousTime, ref DateTime laterTime)
        {

        }

        public virtual void LocalTimeToUTC(Int32 timeZone, DateTime previousTime, ref DateTime laterTime)
        {

        }

        /// <summary>
        /// [时区功能有可用项]
        /// </summary>
        public virtual Boolean TimeZoneAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// 时区(小时)
        /// </summary>
        public virtual Int32 TimeZoneHour
        {
            get;
            set;
        }

        /// <summary>
        /// 时区(分钟)
        /// </summary>
        public virtual Int32 TimeZoneMintue
        {
            get;
            set;
        }

        /// <summary>
        /// [是否时区]
        /// </summary>
        public virtual String TimeZoneDesc
        {
            get;
            set;
        }

        public virtual List<String> TimeZoneCollection
        {
            get;
            set;
        }

        /// <summary>
        /// <导出密码>
        /// </summary>
        public Int32 CsvPassword
        {
            get;
            set;
        }

        /// <summary>
        ///[延迟启动]时间
        /// </summary>
        public Int32 DelayTimeValue
        {
            get;
            set;
        }

        /// <summary>
        /// [延迟启动]时间DSC
        /// </summary>
        public virtual String DelayTimeDSC
        {
            get;
            set;
        }

        /// <summary>
        /// [启动方式]是否可用
        /// </summary>
        public virtual Boolean StartModelAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [启动方式]数值
        /// </summary>
        public virtual Int32 StartModelValue
        {
            get;
            set;
        }

        /// <summary>
        /// [启动方式]描述 (Button/Immediately/Magnet/Delay)
        /// </summary>
        public virtual String StartModelDesc
        {
            get;
            set;
        }

        public virtual List<String> StartModelCollection
        {
            get;
            set;
        }

        /// <summary>
        /// [按键停止模式]是否可用
        /// </summary>
        public virtual Boolean ButtonStopAllowAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [按键停止模式]数值 0允许 1禁止（描述反过来）
        /// </summary>
        public virtual Int32 ButtonStopAllowValue
        {
            get;
            set;
        }

        /// <summary>
        /// [按键停止模式]描述 允许&禁止 
        /// </summary>
        public virtual String ButtonStopAllowDesc
        {
            get;
            set;
        }

        public virtual List<String> ButtonStopAllowValueCollection
        {
            get;
            set;
        }

        public virtual void SetButtonStopAllow(String Desc)
        {

        }

        #endregion

        #region Alarm

        public Int32[] AlarmDelayUpperTempValue
        {
            get;
            set;
        }

        public Boolean[] AlarmDelayUpperTempAviable
        {
            get;
            set;
        }

        public virtual String[] AlarmDelayUpperTempDesc
        {
            get;
            set;
        }

        public Int32[] AlarmDelayLowerTempValue
        {
            get;
            set;
        }

        public Boolean[] AlarmDelayLowerTempAviable
        {
            get;
            set;
        }

        public virtual String[] AlarmDelayLowerTempDesc
        {
            get;
            set;
        }

        public Int32[] AlarmDelayUpperHumiValue
        {
            get;
            set;
        }

        public Boolean[] AlarmDelayUpperHumiAviable
        {
            get;
            set;
        }

        public virtual String[] AlarmDelayUpperHumiDesc
        {
            get;
            set;
        }

        public Int32[] AlarmDelayLowerHumiValue
        {
            get;
            set;
        }

        public virtual String[] AlarmDelayLowerHumiDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmDelayLowerHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// 电阻补偿
        /// </summary>
        public Int32 ResistanceCompensation
        {
            get;
            set;
        }

        /// <summary>
        /// 已记录时长
        /// </summary>
        public virtual String ElapsedTimeDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [当前时间间隔方式]
        /// 0 (Standard Interval) 1 (Extended Interval)
        /// </summary>
        public Int32 IntervalType
        {
            get;
            set;
        }

        /// <summary>
        ///  [当前剩余天数]
        /// </summary>
        public Int32 IntervalDay
        {
            get;
            set;
        }

        /// <summary>
        /// [间隔时间]
        /// </summary>
        public virtual Int32 IntervalValue
        {
            get;
            set;
        }

        /// <summary>
        /// [间隔时间]描述
        /// </summary>
        public virtual String IntervalDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [间隔时间]选项描述 最大时长
        /// <s>
        /// </summary>
        public virtual Int32 IntervalOptionMaxHour
        {
            get;
            set;
        }

        /// <summary>
        /// [循环周期]
        /// </summary>
        public virtual Int32 CycleValue
        {
            get;
            set;
        }

        /// <summary>
        /// [累计超温时长]
        /// </summary>
        public virtual Dictionary<String, Int32> TotalTimeDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [存储容量]
        /// </summary>
        public virtual Int32 DeviceCapacityActual
        {
            get;
            set;
        }

        /// <summary>
        /// [最大存储容量]
        /// </summary>
        public virtual Int32 DevicerCapacityMax
        {
            get;
            set;
        }

        /// <summary>
        /// [迷你的记录序列 - 坏区后的真实数量]
        /// </summary>
        public int RecordsNumberActual { get; set; }

        /// <summary>
        /// [影子文件数量]
        /// </summary>
        public int ShadowNumber { get; set; }

        /// <summary>
        /// [记录序列]
        /// </summary>
        public virtual DataTable RecordDT { get; set; }

        /// <summary>
        /// [传感器1最大温度]
        /// </summary>
        public virtual Single MaxTemValue { get; set; }

        /// <summary>
        /// [传感器1最小温度]
        /// </summary>
        public virtual Single MinTemValue { get; set; }

        /// <summary>
        /// [传感器1平均温度]
        /// </summary>
        public virtual Single AverageTemValue { get; set; }

        private bool IsNAData(float v)
        {
            // These exact float values mark "no data" for a summary value and are shown as not
            // applicable. A real reading equal to one of them is hidden too, so any new marker
            // value has to be added here.
            if (v == 800F || v == -800F || v == 400F || v == 300F)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// ！！不要换方法。 [传感器1最大温度]DSC
        /// </summary>
        public virtual String MaxTemDSC
        {
            get
            {
                if (IsNAData(MaxTemValue))
                {
                    return Default.NotApplicable;
                }
                return MaxTemValue.ToString(Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// [传感器1最小温度]DSC
        /// </summary>
        public virtual String MinTemDSC
        {
            get
            {
                if (IsNAData(MinTemValue))
                {
                    return Default.NotApplicable;
                }
                return MinTemValue.ToString(Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// [传感器1平均温度]DSC
        /// </summary>
        public virtual String AverageTemDSC
        {
            get
            {
                if (IsNAData(AverageTemValue))
                {
                    return Default.NotApplicable;
                }
                return AverageTemValue.ToString(Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// [传感器2最大湿度]
        /// </summary>
        public virtual Single MaxHumiValue { get; set; }

        /// <summary>
        /// [传感器2最小湿度]
        /// </summary>
        public virtual Single MinHumiValue { get; set; }

        /// <summary>
        /// [传感器2平均湿度]
        /// </summary>
        public virtual Single AverageHumiValue { get; set; }

        /// <summary>
        /// [传感器2最大湿度]DSC
        /// </summary>
        public virtual String MaxHumiDSC
        {
            get
            {
                // Humidity summaries outside -100..100 are treated as having no data. The check
                // runs before the sensor-2 availability test, and both lead to not applicable.
                if (MaxHumiValue > 100 || MaxHumiValue < -100)
                {
                    return Default.NotApplicable;
                }
                // If sensor 2 alarms are not available, the humidity summary is hidden even when
                // the value is in range.
                if (!Sensor2AlarmAviable)//ECC
                {
                    return Default.NotApplicable;
                }

                // Humidity is shown with no decimals, while temperature uses one decimal place.
                return MaxHumiValue.ToString(Default.Integer);
            }
        }

        /// <summary>
        /// [传感器2最小湿度]DSC
        /// </summary>
        public virtual String MinHumiDSC
        {
            get
            {
                if (MinHumiValue > 100 || MinHumiValue < -100)
                {
                    return Default.NotApplicable;
                }
                if (!Sensor2AlarmAviable)//ECC
                {
                    return Default.NotApplicable;
                }
                return MinHumiValue.ToString(Default.Integer);
            }
        }

        /// <summary>
        /// [传感器2平均湿度]DSC
        /// </summary>
        public virtual String AverageHumiDSC
        {
            get
            {

                if (AverageHumiValue > 100 || AverageHumiValue < -100)
                {
                    return Default.NotApplicable;
                }
                if (!Sensor2AlarmAviable)//ECC
                {
                    return Default.NotApplicable;
                }

                return AverageHumiValue.ToString(Default.Integer);
            }
        }

        /// <summary>
        /// [记录总数量]
        /// </summary>
        public Int32 RecordCount { get; set; }

        /// <summary>
        /// [温度有效数据用于计算均值]有效数据和
        /// </summary>
        public Single ValidTemSum { get; set; }

        /// <summary>
        /// [温度有效数据用于计算均值]有效数据总数
        /// </summary>
        public Int32 ValidTemCount { get; set; }

        /// <summary>
        /// [第一条记录时间]
        /// </summary>
        public DateTime FirstRecordTimeValue { get; set; }

        /// <summary>
        /// [最后一条记录时间]
        /// </summary>
        public DateTime LastRecordTimeValue { get; set; }

        /// <summary>
        /// [第一条记录时间]描述
        /// </summary>
        public String FirstRecordTimeDSC
        {
            get
            {
                // Both zero date markers mean no record time.
                if (FirstRecordTimeValue == Default.ZeroDateTime1 || FirstRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                return FirstRecordTimeValue.ToString(Default.DateTimeFormat);
            }
        }

        /// <summary>
        /// [最后一条记录时间]DSC
        /// </summary>
        public String LastRecordTIimeDSC
        {
            get
            {
                if (LastRecordTimeValue == Default.ZeroDateTime1 || LastRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                return LastRecordTimeValue.ToString(Default.DateTimeFormat);
            }
        }

        /// <summary>
        /// [开始记录时间]
        /// </summary>
        public DateTime LoggerStartTimeValue { get; set; }

        /// <summary>
        /// [开始记录时间]DSC
        /// </summary>
        public virtual String LoggerStartTimeDSC
        {
            get
            {
                // Only ZeroDateTime1 counts as unset here, unlike the record-time texts, which
                // also check ZeroDateTime2.
                if (LoggerStartTimeValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                return LoggerStartTimeValue.ToString(Default.DateTimeFormat);
            }
        }

        /// <summary>
        /// [上限温度或湿度报警次数]DSC
        /// </summary>
        public Int32[] AlarmEventUpTemp
        {
            get;
            set;
        }

        public Boolean[] AlarmEventUpTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [下限温度或湿度报警次数]
        /// </summary>
        public Int32[] AlarmEventDownTemp
        {
            get;
            set;
        }

        public Boolean[] AlarmEventDownTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [上限湿度报警次数]
        /// </summary>
        public Int32[] AlarmEventUpHumi
        {
            get;
            set;
        }

        public Boolean[] AlarmEventUpHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [下限湿度报警次数]
        /// </summary>
        public Int32[] AlarmEventDwonHumi
        {
            get;
            set;
        }

        public Boolean[] AlarmEventDownHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [此现象表示当前累计超温时间]
        /// </summary>
        public Int32[] TotalTimeUpTempValue
        {
            get;
            set;
        }

        public Boolean[] TotalTimeUpTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [此现象表示当前累计低温时间]
        /// </summary>
        public Int32[] TotalTimeDownTempValue
        {
            get;
            set;
        }

        public virtual String[] TotalTimeDownTempDesc
        {
            get;
            set;
        }

        public Boolean[] TotalTimeDownTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [此现象表示当前累计超湿时间]
        /// </summary>
        public Int32[] TotalTimeUpHumiValue
        {
            get;
            set;
        }

        public virtual String[] TotalTimeUpHumiDesc
        {
            get;
            set;
        }

        public Boolean[] TotalTimeUpHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [此现象表示当前累计低湿时间]
        /// </summary>
        public Int32[] TotalTimeDownHumiValue
        {
            get;
            set;
        }

        public virtual String[] TotalTimeDownHumiDesc
        {
            get;
            set;
        }

        public Boolean[] TotalTimeDownHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值]
        /// </summary>
        public virtual String ReasonableTimeTempDSC
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值] <s></s>
        /// </summary>
        public Int32 ReasonableTimeTempValue
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值] 是否可用
        /// </summary>
        public virtual Boolean ReasonableTimeTempAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值] 
        /// </summary>
        public virtual String ReasonableTimeHumiDSC
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值] <s>
        /// </s>
        /// </summary>
        public Int32 ReasonableTimeHumiValue
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警阈值] 
        /// </summary>
        public Boolean ReasonableTimeHumiVirtual
        {
            get;
            set;
        }

        /// <summary>
        /// [第一次温度报警时间]
        /// </summary>
        public virtual DateTime FirstTiggeredTempValue
        {
            get;
            set;
        }

        /// <summary>
        /// [第一次湿度报警时间]
        /// </summary>
        public virtual DateTime FirstTiggeredHumiValue
        {
            get;
            set;
        }

        /// <summary>
        ///  [第一次温度报警时间]DSC
        /// </summary>
        public virtual String FirstTiggeredTempDSC
        {
            get
            {
                if (FirstTiggeredTempValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                return FirstTiggeredTempValue.ToString(Default.DateTimeFormat);
            }
        }

        /// <summary>
        ///  [第一次湿度报警时间]DSC
        /// </summary>
        public virtual String FirstTiggeredHumiDSC
        {
            get
            {
                if (FirstTiggeredHumiValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                return FirstTiggeredHumiValue.ToString(Default.DateTimeFormat);
            }
        }

        /// <summary>
        /// [此参数表示报警开关 上限温度,下限温度,上限湿度,下限湿度 ,已经报警]数值
        /// </summary>
        public Int32[] AlarmStatusUpTempValue
        {
            get;
            set;
        }

        public Boolean[] AlarmStatusUpTempAviable
        {
            get;
            set;
        }

        public Int32[] AlarmStatusDownTempValue
        {
            get;
            set;
        }

        public virtual String[] AlarmStatusDownTempDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmStatusDownTempAviable
        {
            get;
            set;
        }

        public Int32[] AlarmStatusUpHumiValue
        {
            get;
            set;
        }

        public virtual String[] AlarmStatusUpHumiDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmStatusUpHumiAviable
        {
            get;
            set;
        }

        public Int32[] AlarmStatusDownHumiValue
        {
            get;
            set;
        }

        public virtual String[] AlarmStatusDownHumiDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmStatusDownHumiAviable
        {
            get;
            set;
        }

        /// <summary>
        /// [此参数表示是否已经报警]主要针对+pro型号<0正常,1已报警>
        /// </summary>
        public virtual Int32 DeviceAlarmStatusValue
        {
            get;
            set;
        }

        /// <summary>
        /// [此参数表示是否已经报警]主要针对+pro型号<0正常,1已报警>DSC
        /// </summary>
        public virtual String DeviceAlarmStatusDesc
        {
            get
            {
                // Any non-zero value counts as an alarm, not only 1.
                if (DeviceAlarmStatusValue != 0)
                {
                    return T._("报警");
                }
                return T._("正常");
            }
        }

        /// <summary>
        /// [传感器 1,2 最大记录时间]
        /// </summary>
        public DateTime MaxRecordTime { get; set; }

        /// <summary>
        /// [传感器 1,2 最小记录时间]
        /// </summary>
        public DateTime MinRecordTime { get; set; }

        /// <summary>
        /// 是否有平均动力学温度值
        /// </summary>
        public bool MKTAvailable { get; set; }

        /// <summary>
        /// [平均动力学温度]
        /// </summary>
        public Single MKTValue { get; set; }

        /// <summary>
        /// [平均动力学温度]
        /// </summary>
        public String MKTDSC
        {
            get
            {
                if (IsNAData(MKTValue))
                {
                    return Default.NotApplicable;
                }
                return MKTValue.ToString(Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// [重复启动]是否可用<此参数双Client显示>
        /// </summary>
        public Boolean RepeatedlyStartAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [重复启动]数值
        /// </summary>
        public Int32 RepeatedlyStartValue
        {
            get;
            set;
        }

        /// <summary>
        /// [重复启动]描述
        /// </summary>
        public virtual String RepeatedlyStartDesc
        {
            get;
            set;
        }

        public virtual List<String> RepeatedlyStartCollection
        {
            get;
            set;
        }

        /// <summary>
        /// [暂停允许]是否可用
        /// </summary>
        public Boolean PauseAllowAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [暂停允许]数值
        /// </summary>
        public Int32 PauseAllowValue
        {
            get;
            set;
        }

        /// <summary>
        /// [暂停允许] 描述<允许,禁止>
        /// </summary>
        public virtual String PauseAllowDesc
        {
            get;
            set;
        }

        public virtual List<String> PauseAllowCollection
        {
            get;
            set;
        }

        /// <summary>
        /// [密码保护]数值
        /// </summary>
        public Int32 PasswordAllowValue
        {
            get;
            set;
        }

        /// <summary>
        /// [密码保护]是否已经设置密码，如果设置，启动、清除前需要验证密码
        /// </summary>
        public bool IsPasswordSet()
        {
            // Only the value 1 means a password is set. Any other value counts as no password.
            return PasswordAllowValue == 1;
        }

        /// <summary>
        /// [密码保护]描述<启用，禁用>
        /// </summary>
        public virtual String PasswordAllowDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [允许导出]数值
        /// </summary>
        public Int32 CsvAllowValue
        {
            get;
            set;
        }

        /// <summary>
        /// [允许导出]描述<允许,禁止>
        /// </summary>
        public virtual String CsvAllowDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警模式]数值 0默认&高级,1，高级
        /// </summary>
        public virtual Int32 AlarmModeTempValue
        {
            get;
            set;
        }

        /// <summary>
        /// [温度报警模式]描述('Default'&'Advanced'), Only 'Advanced'
        /// </summary>
        public virtual String AlarmModeTempDesc
        {
            get;
            set;
        }

        public virtual List<Int32> AlarmModeTempCollection
        {
            get;
            set;
        }

        /// <summary>
        /// 高级报警模式下，表示温度上限1是否有效
        /// </summary>

        public virtual Boolean[] AlarmUpperViableTemp
        {
            get;
            set;
        }
        /// <summary>
        /// 高级报警模式下，表示温度下限1是否有效
        /// </summary>
        public virtual Boolean[] AlarmLowerViableTemp
        {
            get;
            set;
        }
        /// <summary>
        /// 高级报警模式下，表示湿度上限1是否有效
        /// </summary>
        public virtual Boolean[] AlarmUpperViableHumi
        {
            get;
            set;
        }
        /// <summary>
        /// 高级报警模式下，表示湿度下限1是否有效
        /// </summary>
        public virtual Boolean[] AlarmLowerViableHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 高级模式下理想区间是否有效
        /// </summary>
        public virtual Boolean IdealRegionViableTemp
        {
            get; set;
        }

        /// <summary>
        /// 高级模式下理想区间湿度是否有效
        /// </summary>
        public virtual Boolean IdealRegionViableHumi
        {
            get; set;
        }

        public virtual void SetAlarmParStatus()
        {

        }

        public Int32[] AlarmTypeUpperTempValue
        {
            get;
            set;
        }

        public virtual String[] AlarmTypeUpperTempDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmTypeUpperTempAviable
        {
            get;
            set;
        }

        public Int32[] AlarmTypeLowerTempValue
        {
            get;
            set;
        }

        public virtual String[] AlarmTypeLowerTempDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmTypeLowerTempAviable
        {
            get;
            set;
        }

        public Int32[] AlarmTypeUpperHumiValue
        {
            get;
            set;
        }

        public virtual String[] AlarmTypeUpperHumiDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmTypeUpperHumiAviable
        {
            get;
            set;
        }

        public Int32[] AlarmTypeLowerHumiValue
        {
            get;
            set;
        }

        public virtual String[] AlarmTypeLowerHumiDesc
        {
            get;
            set;
        }

        public Boolean[] AlarmTypeLowerHumiAviable
        {
            get;
            set;
        }

        public virtual List<String> AlarmTypeDescCollection
        {
            get;
            set;
        }

        /// <summary>
        /// [湿度报警模式]数值 0默认&高级,1，高级
        /// </summary>
        public Int32 AlarmModeHumiValue
        {
            get;
            set;
        }

        /// <summary>
        /// [湿度报警模式]描述
        /// </summary>
        public virtual String AlarmModeHumiDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度温度报警
        /// </summary>
        public virtual Boolean Sensor2AlarmAviable
        {
            get;
            set;
        }
        #endregion

        #region OtherSection

        /// <summary>
        /// [设备状态]数值
        /// </summary>
        public Int32 DeviceStateValue
        {
            get;
            set;
        }

        /// <summary>
        /// 设备是否时停止状态（结束,记录满,按键停止，磁铁停止）
        /// </summary>
        public virtual Boolean DeviceStatusStopped
        {
            get;
            set;
        }

        /// <summary>
        /// [设备状态]描述
        /// </summary>
        public virtual String DeviceStateDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [附加信息]数值
        /// </summary>
        public Int32 BatteryValue
        {
            get;
            set;
        }

        /// <summary>
        /// [附加信息]描述
        /// </summary>
        public virtual String BatteryDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [储存模式]是否可用
        /// </summary>
        public virtual Boolean StroageModelAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [储存模式]数值
        /// </summary>
        public virtual Int32 StroageModelValue
        {
            get;
            set;
        }

        public virtual List<String> StroageModelCollection
        {
            get;
            set;
        }

        /// <summary>
        /// [储存模式]【描述】
        /// </summary>
        public virtual String StroageModelDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [固件版本]数值
        /// </summary>
        public Int32 FirmwareVersionValue
        {
            get;
            set;
        }


        /// <summary>
        /// [固件版本]描述
        /// </summary>
        public virtual String FirmwareVersionDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [可否按键设置停止]数值
        /// </summary>
        public Int32 StopModeSetByButtonValue
        {
            get;
            set;
        }

        /// <summary>
        /// 按键设置停止
        /// </summary>
        public virtual void SetStopByButton(Boolean value)
        {

        }

        /// <summary>
        /// [软件设置停止模式]数值
        /// </summary>
        public Int32 StopModeSetBySoftwareValue
        {
            get;
            set;
        }

        /// <summary>
        ///  [软件设置停止模式]描述
        /// </summary>
        public virtual String StopModeSetBySoftwareDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [停止模式] 是否可用
        /// </summary>
        public virtual Boolean StopModeSetAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [停止模式]描述
        /// </summary>
        public virtual String StopModeSetDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [是否为实际停止模式 非0 设置停止，0实际停止]是否可用
        /// </summary>
        public Boolean StopModeActualAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// [是否为实际停止模式 非0 设置停止，0实际停止]数值
        /// </summary>
        public Int32 StopModeActualValue
        {
            get;
            set;
        }

        /// <summary>
        /// [是否为实际停止模式 非0 设置停止，0实际停止]描述
        /// </summary>
        public virtual String StopModeActualDesc
        {
            get;
            set;
        }

        /// <summary>
        /// [标记事件]列表描述  最大8条
        /// </summary>
        public List<String> MarkRecord
        {
            get;
            set;
        }

        /// <summary>
        /// [设备配置时间]
        /// </summary>
        public DateTime ConfigurationTime
        {
            get;
            set;
        }

        /// <summary>
        /// [计时开始时间]
        /// </summary>
        public DateTime TimingStart
        {
            get;
            set;
        }

        /// <summary>
        /// [计时开始时间]
        /// </summary>
        public virtual DateTime TimingStartUniversal
        {
            get;
            set;
        }

        /// <summary>
        /// [计时停止时间]
        /// </summary>
        public DateTime TimingStop
        {
            get;
            set;
        }

        public String Password
        {
            get;
            set;
        }

        /// <summary>
        /// 导出时的密码类型
        /// <0无密码,1,自定义的密码,2半自动生成的密码>
        /// </summary>
        public Int32 CsvEncrypt
        {
            get;
            set;
        }


        /// <summary>
        /// 临时PDF
        /// </summary>
        public Int32 TemporaryPdfValue
        {
            get;
            set;
        }

        public virtual String TemporaryPdfDesc
        {
            get;
            set;
        }

        public virtual List<String> TemporaryPdfCollection
        {
            get;
            set;
        }


        /// <summary>
        /// [显示时间]是否可用
        /// </summary>
        public virtual Boolean DispalyTimeAvailable
        {
            get;
            set;
        }

        public Int32 DisplayTimeValue
        {
            get;
            set;
        }

        public virtual String DisplayTimeDesc
        {
            get;
            set;
        }

        public virtual List<String> DisplayTimeCollection
        {
            get;
            set;
        }

        public Int32 MarkCountAvailable
        {
            get;
            set;
        }

        public List<Record> MarkRecordList
        {
            get;
            set;
        }


        /// <summary>
        /// 调整温度
        /// </summary>
        public virtual Single RegulateTValue
        {
            get;
            set;
        }

        public virtual void SetRegulateTValue(Single value) { }

        /// <summary>
        /// 设备时间
        /// </summary>
        public DateTime DeviceTime
        {
            get;
            set;
        }

        /// <summary>
        /// 调整湿度
        /// </summary>
        public virtual Single RegulateHValue
        {
            get;
            set;
        }

        public virtual void SetRegulateHValue(Single value)
        {

        }

        /// <summary>
        /// 湿度调整可用
        /// </summary>
        public virtual Boolean RegulateHAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// 循环记录条数
        /// </summary>
        public Int32 CycelRecordSum { get; set; }

        /// <summary>
        /// 报警范围温度上限
        /// </summary>
        public virtual Single AlarmRangeMaxTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 报警范围温度下线
        /// </summary>
        public virtual Single AlarmRangeMinTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 报警范围湿度上限
        /// </summary>
        public Single AlarmRangeMaxHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 报警范围湿度下线
        /// </summary>
        public Single AlarmRangeMinHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 校准温度上限
        /// </summary>
        public Single RegulateRangeMaxTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 校准温度下线
        /// </summary>
        public Single RegulateRangeMinTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 温度校准增量
        /// </summary>
        public Single RegulateIncrementTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 校准湿度上限
        /// </summary>
        public Single RegulateRangeMaxHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 校准湿度下线
        /// </summary>
        public Single RegulateRangeMinHumi
        {
            get;
            set;
        }

        /// <summary>
        /// 湿度校准增量
        /// </summary>
        public Single RegulateIncrementHumi
        {
            get;
            set;
        }

        public virtual Int32 NewDeviceAddress
        {
            get;
            set;
        }

        public virtual Int32 OldDeviceAddress
        {
            get;
            set;
        }

        /// <summary>
        /// [可否按键设置停止]是否可用
        /// </summary>
        public virtual Boolean KeyToneAllowAvailable
        {
            get;
            set;
        }

        public virtual Int32 KeyToneAllowValue
        {
            get;
            set;
        }

        public virtual String KeyToneAllowDesc
        {
            get;
            set;
        }

        public virtual void SetKeyToneAllow(String str) { }

        public Int32 RecordLength
        {
            get;
            set;
        }

        public Int32 PacketRecordNumber
        {
            get;
            set;
        }

        public Int32 UploadSpeed
        {
            get;
            set;
        }

        public DateTime lastTimeConnect
        {
            get;
            set;
        }

        public virtual String expectStopTime
        {
            get;
            set;
        }

        public String RealStopTimeDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 蜂鸣器是否可用(不可用时报警蜂蜜的逻辑没有意义)
        /// </summary>
        public virtual Boolean AlarmToneAllowAvailable
        {
            get;
            set;
        }

        public virtual Int32 AlarmToneAllowValue
        {
            get;
            set;
        }

        public virtual String AlarmToneAllowDesc
        {
            get;
            set;
        }

        public virtual List<String> AlarmToneAllowCollection
        {
            get;
            set;
        }

        public virtual void SetAlarmToneAllow(String str) { }

        /// <summary>
        /// 蜂鸣提示间隔音是否可用(不可用时报警蜂蜜的逻辑没有意义)
        /// </summary>
        public virtual Boolean AlarmToneInervalAvailable
        {
            get;
            set;
        }

        public virtual Int32 AlarmToneInervalValue
        {
            get;
            set;
        }

        public virtual String AlarmToneInervalDesc
        {
            get;
            set;
        }

        public virtual void SetAlarmToneInerval(String str) { }

        public virtual List<String> AlarmToneInervalCollection
        {
            get;
            set;
        }

        /// <summary>
        /// 报警间隔是否可用
        /// </summary>
        public virtual Boolean IntervalShortenedAvailable
        {
            get;
            set;
        }

        public virtual Int32 IntervalShortenedValue
        {
            get;
            set;
        }

        public virtual String IntervalShortenedDesc
        {
            get;
            set;
        }

        public virtual void SetIntervalShortened(String str) { }
        public virtual Int32 AllowCycleValue
        {
            get;
            set;
        }

        public virtual String AllowCycleDesc
        {
            get;
            set;
        }

        public virtual List<String> AllowCycleCollection
        {
            get;
            set;
        }

        /// <summary>
        /// 灯光是否可用
        /// </summary>
        public virtual Boolean LightAvailable
        {
            get;
            set;
        }

        public virtual String LightDesc
        {
            get;
            set;
        }

        public virtual Int32 LightValue
        {
            get;
            set;
        }

        public virtual void SetLight(String Desc)
        {
        }


        public List<String> EnableDisableCollection
        {
            get
            {
                // Index 0 is allow and index 1 is forbid. Callers that map the index to a value
                // rely on this order.
                return new List<String>() { T._("允许"), T._("禁止") };
            }
        }

        public virtual Boolean LEDFlashingAvailable
        {
            get;
            set;
        }

        public virtual Int32 LEDFlashingValue
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new dictionary on every access. The keys are device codes, and 6 maps to 60
        /// seconds, so the key is not the seconds divided by ten in every case.
        /// </summary>
        public Dictionary<Int32, String> LEDFlashingKVs
        {
            get
            {
                return new Dictionary<int, string>()
                {
                    {0,T._("关闭")},{1,"10S"},{2,"20S"},{3,"30S"},{6,"60S"}
                };
            }
        }

        public String LEDFlashingDesc
        {
            get
            {
                // Any code not in the table is displayed as off.
                if (LEDFlashingKVs.ContainsKey(LEDFlashingValue))
                {
                    return LEDFlashingKVs[LEDFlashingValue];
                }
                else
                {
                    return T._("关闭");
                }
            }
        }
        public void SetLEDFlashing(String desc)
        {
            // A description that is not in the table gives the default pair, so LEDFlashingValue
            // becomes 0, which is off. Text comparison is exact and uses the translated strings.
            LEDFlashingValue = LEDFlashingKVs.FirstOrDefault(s => s.Value == desc).Key;
        }


        #endregion

        #region InterfaceMethod

        /// <summary>
        /// Reports failure unless a subclass overrides it.
        /// </summary>
        public virtual Boolean SetSerialNum(String serial)
        {
            return false;
        }

        public virtual bool SetTempUnit(String Desc)
        {
            return false;
        }

        public virtual void SetPauseAllow(String Desc)
        {
        }

        public virtual void SetTemporaryPdf(String Desc)
        {
        }


        public virtual void SetStartMode(String Desc)
        {
        }

        public virtual void SetDisplayTime(String Desc)
        {
        }

        public virtual void SetStorageModel(String Desc)
        {
        }

        public virtual void SetRepeatedlyStart(String Desc)
        {
        }

        //解决外置传感器
        public virtual void SetTempUnit(Int32 unit)
        {
        }

        /// <summary>
        /// 设置完参数之后，有些参数范围固定了，上下限即设为一样，提供方法统一调用
        /// </summary>
        public virtual void ModifyParameterRang()
        {

        }


        /// <summary>
        /// PDF语言 0中文，1英文
        /// </summary>
        public virtual Int32 PdfLanguageValue
        {
            get;
            set;
        }

        public virtual String PdfLanguageDesc
        {
            get;
            set;
        }

        public virtual List<String> PdfLanguageCollection
        {
            get;
            set;
        }

        public virtual void SetPdfLanguage(String language)
        {
        }

        /// <summary>
        /// PDF语言是否可用
        /// </summary>
        public virtual Boolean PdfLanguageAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// 影子温度是否可用
        /// </summary>
        public virtual Boolean shadowAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// 检验温度高低限值是否符合要求
        /// </summary>
        /// <param name="UP">上限温度</param>
        /// <param name="Down">下限温度</param>
        /// <param name="upNumber">上限格式</param>
        /// <param name="downNumber">下限格式</param>
        public virtual Boolean AlarmLegitimacyTemp(Single[] UP, Single[] Down, Int32 upNumber, Int32 downNumber)
        {
            // The base class rejects every limit set; device-specific subclasses supply the real
            // check.
            return false;
        }

        /// <summary>
        /// 检验湿度高低限值是否符合要求
        /// </summary>
        /// <param name="UP">上限湿度</param>
        /// <param name="Down">下限湿度</param>
        public virtual Boolean AlarmLegitimacyHumi(Single UP, Single Down)
        {
            return false;
        }

        /// <summary>
        /// 通过对象的序列化与反序列化实现一个对象的值拷贝
        /// </summary>
        /// <returns>返回赋值后的对象</returns>
        public object Clone()
        {
            // The whole object graph goes through BinaryFormatter, so every type reachable from
            // here (Record, Shock, SignInfo, UserLog, DataTable) must be serializable or Serialize
            // throws. Adding a non-serializable field breaks both Clone overloads.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(ms, this);
            // Rewinds the stream so Deserialize reads from the start of what was just written.
            ms.Position = 0;
            return formatter.Deserialize(ms);
        }


        /// <summary>
        /// 通过对象的序列化与反序列化实现一个对象的值拷贝，拷贝的物理记录时取部分记录。
        /// </summary>
        /// <param name="filterStr">过滤字符串</param>
        /// <returns>返回赋值后的对象</returns>
        public object Clone(String filterStr)
        {
            // Deep-copies everything first, so the filtered table below replaces the copy's
            // RecordDT and leaves this instance's records untouched.
            Parameters pars = this.Clone() as Parameters;
            // Filters a further copy of the table, so RowFilter and Sort never change the view of
            // the cloned table. filterStr uses DataView RowFilter syntax, and an empty string
            // keeps every row.
            var dv = pars.RecordDT.Copy().DefaultView;
            dv.RowFilter = filterStr;
            // Needs a column named Time in RecordDT. The rows come out in ascending time order
            // whatever order the filter leaves.
            dv.Sort = "Time ASC";
            // ToTable turns the filtered and sorted view into a new table, so only the matching
            // rows are kept.
            DataTable dt = dv.ToTable();
            pars.RecordDT = dt;

            // Runs a second serialization round trip, so the returned object shares no references
            // with pars.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(ms, pars);
            ms.Position = 0;
            return formatter.Deserialize(ms);

        }

        /// <summary>
        /// 当前Mive 基本参数是从记录中计算出来的通用方法
        /// 可能调用过程耗时，应该在线程中执行
        /// 也可能参数为空
        /// 调用此方法前，RecordDT必须已经存在
        /// </summary>
        public virtual Boolean CalculateParameters()
        {
            // The base class computes nothing and returns false. RecordDT must already be set
            // before an override is called.
            return false;
        }

        /// <summary>
        /// iButton标识符
        /// </summary>
        public Boolean EltType { get; set; }

        /// <summary>
        /// 电子签名
        /// </summary>
        public List<SignInfo> Signs { get; set; }

        /// <summary>
        /// 报告审核历史
        /// </summary>
        public List<UserLog> Logs { get; set; }

        /// <summary>
        /// 报告是否已经导出或者打印
        /// </summary>
        public bool DataExported
        {
            get
            {
                // Reports the data as already exported when there are no rows or DeviceStateValue
                // is below 7, so only a device at state 7 or higher with recorded rows depends on
                // the stored flag. RecordDT must not be null here, because Rows is read without a
                // null check.
                if (RecordDT.Rows.Count < 1 || this.DeviceStateValue < 7)
                {
                    return true;
                }
                return _dataExoported;
            }
            set
            {
                _dataExoported = value;
            }
        }

        bool _dataExoported = false;

        bool _readDataCompleted = false;

        /// <summary>
        /// 读取数据完整或者部分，用于非正常读取的警告
        /// TracSafe在没有打截影子文件的时候，统计时间与其他设备一样，因此打开数据后自动切换
        /// </summary>
        public bool ReadDataCompleted
        {
            get
            {
                // Only states 7 and 9 can report an incomplete read; every other state counts as
                // complete whatever the stored flag says.
                if (DeviceStateValue == 7 || DeviceStateValue == 9)
                {
                    // For the model with ModelValue 1, completeness is derived from the row count
                    // instead of the stored flag. A device that reported 500 records and has 480
                    // rows in RecordDT reads as incomplete.
                    if (this.IsTracSafePRO)
                    {
                        // A zero expected count or a missing table is treated as complete, so the
                        // comparison below never runs against a null table.
                        if (RecordsNumberActual == 0 || RecordDT == null)
                        {
                            return true;
                        }

                        return RecordDT.Rows.Count == RecordsNumberActual;
                    }
                    return _readDataCompleted;
                }
                return true;
            }
            set
            {
                _readDataCompleted = value;
            }
        }

        public bool CanUploadCloud
        {
            get
            {
                // Uploading needs a positive expected count and exactly that many rows. A zero
                // count or a null table returns false before Rows is touched.
                if (RecordsNumberActual == 0 || RecordDT == null)
                {
                    return false;
                }

                return RecordsNumberActual > 0 && RecordDT.Rows.Count == RecordsNumberActual;
            }
        }


        public bool LCDHomePageDisplayTimeAvailable
        {
            get;
            set;
        }

        public int LCDHomePageDisplayTime
        {
            get;
            set;
        }

        public String LCDHomePageDisplayTimeDesc
        {
            get
            {
                // No range check is made; the number of seconds is shown as it stands, followed by
                // the translated unit.
                return string.Format("{0}{1}", this.LCDHomePageDisplayTime, T._("秒"));
            }
        }

        public bool LCDOtherPageDisplayTimeAvailable
        {
            get;
            set;
        }

        public int LCDOtherPageDisplayTime
        {
            get;
            set;
        }

        public String LCDOtherPageDisplayTimeDesc
        {
            get
            {
                return string.Format("{0}{1}", this.LCDOtherPageDisplayTime, T._("秒"));
            }
        }

        public bool GeographicInfoAvailable
        {
            get;
            set;
        }
        public List<String> GeographicInfos
        {
            get;
            set;
        }
        public int GeographicInfoCount
        {
            get;
            set;
        }


        public bool ShockAvailableAvailable
        {
            get;
            set;
        }
        public int ShockAvailableValue
        {
            get;
            set;
        }
        public String ShockAvailableDesc
        {
            get
            {
                // Shows allow only when the feature is available and the value is 1. Every other
                // combination shows forbid.
                if (this.ShockAvailableAvailable && this.ShockAvailableValue == 1)
                {
                    return T._("允许");
                }
                else
                {
                    return T._("禁止");
                }
            }
        }
        public List<Shock> ShockList
        {
            get;
            set;
        }
        public int ShockCount
        {
            get;
            set;
        }
        public float ShockLimit
        {
            get;
            set;
        }
        public String ShockLimitDesc
        {
            get
            {
                // When the shock feature is unavailable, the limit is shown as not applicable
                // instead of its stored number.
                if (!this.ShockAvailableAvailable)
                {
                    return Default.NotApplicable;
                }
                return this.ShockLimit.ToString(Default.OneDecimalPoint) + Public.ShockUint;
            }
        }

        public int IlluminationCount { get; set; }

        /// <summary>
        /// staff
        /// </summary>
        public String Staff { get; set; }

        /// <summary>
        /// The max tem time.
        /// </summary>
        public DateTime MaxTemTime { get; set; }
        public string MaxTemValueTimeDesc
        {
            get
            {
                // Compares the maximum against the unused-sensor limits through Public rather than
                // through IsNAData, so this text and MaxTemDSC can disagree on what counts as no
                // data.
                if (this.MaxTemValue == Public.UnsedUpperSensor1(this) || this.MaxTemValue == Public.UnsedLowerSensor1(this))
                {
                    return Default.NotApplicable;
                }

                // Leaves out the "@ time" suffix when no time was recorded for the maximum, so an
                // unset DateTime is never printed.
                if (MaxTemTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}{1}", MaxTemDSC, Public.Sensor1Unit);
                }
                else
                {
                    return string.Format("{0}{1} @ {2}", MaxTemDSC, Public.Sensor1Unit, MaxTemTime.ToString(Default.DateTimeFormat));
                }
            }
        }

        public string MaxTemValueTimeDesc4CSV
        {
            get
            {
                // Same as MaxTemValueTimeDesc but without the unit, for CSV output.
                if (this.MaxTemValue == Public.UnsedUpperSensor1(this) || this.MaxTemValue == Public.UnsedLowerSensor1(this))
                {
                    return Default.NotApplicable;
                }

                if (MaxTemTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}", MaxTemDSC);
                }
                else
                {
                    return string.Format("{0} @ {1}", MaxTemDSC, MaxTemTime.ToString(Default.DateTimeFormat));
                }
            }
        }

        /// <summary>
        /// The min tem time.
        /// </summary>
        public DateTime MinTemTime { get; set; }
        public string MinTemValueTimeDesc
        {
            get
            {
                // Uses the same unused-sensor check as the maximum, applied to MinTemValue.
                if (this.MinTemValue == Public.UnsedUpperSensor1(this) || this.MinTemValue == Public.UnsedLowerSensor1(this))
                {
                    return Default.NotApplicable;
                }

                if (MinTemTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}{1}", MinTemDSC, Public.Sensor1Unit);
                }
                else
                {
                    return string.Format("{0}{1} @ {2}", MinTemDSC, Public.Sensor1Unit, MinTemTime.ToString(Default.DateTimeFormat));
                }
            }
        }

        public string MinTemValueTimeDesc4CSV
        {
            get
            {
                // CSV variant without the unit. It must use the same tests as MinTemValueTimeDesc
                // so that screen and file agree.
                if (this.MinTemValue == Public.UnsedUpperSensor1(this) || this.MinTemValue == Public.UnsedLowerSensor1(this))
                {
                    return Default.NotApplicable;
                }

                if (MinTemTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}", MinTemDSC);
                }
                else
                {
                    return string.Format("{0} @ {1}", MinTemDSC, MinTemTime.ToString(Default.DateTimeFormat));
                }
            }
        }

        /// <summary>
        /// The max humi time.
        /// </summary>
        public DateTime MaxHumiTime { get; set; }
        public string MaxHumiValueTimeDesc
        {
            get
            {
                // Repeats the humidity range and sensor-2 checks from MaxHumiDSC, so this returns
                // not applicable itself and never adds a unit or time to that text.
                if (this.MaxHumiValue > 100 || this.MaxHumiValue < -100)
                {
                    return Default.NotApplicable;
                }

                if (!Sensor2AlarmAviable)//ECC
                {
                    return Default.NotApplicable;
                }

                if (MaxHumiTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}{1}", MaxHumiDSC, Public.Sensor2Unit);
                }
                else
                {
                    return string.Format("{0}{1} @ {2}", MaxHumiDSC, Public.Sensor2Unit, MaxHumiTime.ToString(Default.DateTimeFormat));
                }
            }

        }

        /// <summary>
        /// The min humi time.
        /// </summary>
        public DateTime MinHumiTime { get; set; }

        public string MinHumiValueTimeDesc
        {
            get
            {
                // Same range and sensor-2 checks as MinHumiDSC, applied before the unit and time
                // are added.
                if (this.MinHumiValue > 100 || this.MinHumiValue < -100)
                {
                    return Default.NotApplicable;
                }

                if (!Sensor2AlarmAviable)//ECC
                {
                    return Default.NotApplicable;
                }

                if (MinHumiTime == Default.ZeroDateTime1)
                {
                    return string.Format("{0}{1}", MinHumiDSC, Public.Sensor2Unit);
                }
                else
                {
                    return string.Format("{0}{1} @ {2}", MinHumiDSC, Public.Sensor2Unit, MinHumiTime.ToString(Default.DateTimeFormat));
                }
            }
        }


        /// <summary>
        /// 是否TracSafe MAX
        /// </summary>
        public bool IsTracSafeMAX
        {
            get
            {
                // Identifies the model only by this exact ModelValue.
                return ModelValue == 45104;
            }
        }

        /// <summary>
        /// 是否TracSafe PRO
        /// </summary>
        public bool IsTracSafePRO
        {
            get
            {
                // ModelValue 1 selects this model. ReadDataCompleted depends on it.
                return ModelValue == 1;
            }
        }
        #endregion
    }
}
