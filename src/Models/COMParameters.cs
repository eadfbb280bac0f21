using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanroVel.Consts;

namespace LanroVel.Models
{
    /// <summary>
    /// Settings and records of a logger on a serial port (COMCommand). What the model code in the
    /// connect reply decides (protocol, second sensor, frame length) is worked out here from
    /// ModelValue.
    /// </summary>
    [Serializable]
    public class COMParameters : Parameters
    {
        /// <summary>
        /// The model codes COMCommand knows, with their names.
        /// </summary>
        private static readonly Dictionary<int, string> ModelNames = new Dictionary<int, string>
        {
            {COM.RC4Old, "RC4"}, {COM.RC4, "RC4"}, {COM.RC4HA, "RC4HA"}, {COM.RC4HC, "RC4HC"},
            {COM.RC4HD, "RC4HD"}, {COM.RC4HE, "RC4HE"}, {COM.EC4A, "EC4A"}, {COM.EC4C, "EC4C"},
            {COM.RC5, "RC5"}, {COM.RC61, "RC61"}, {COM.RC61S, "RC61S"}, {COM.GSP6, "GSP6"},
            {COM.GSP6G, "GSP6G"}, {COM.GSP8, "GSP8"}
        };

        /// <summary>
        /// 16 for the old RC4, 48 for the models with the extra 100-byte block (CC 00 0C), 32 for
        /// the others.
        /// </summary>
        public override Int32 ProtocolVersion
        {
            get
            {
                switch (ModelValue)
                {
                    case COM.RC4Old:
                        return COM.oldRC4SeriesPortocolVersion;
                    case COM.RC61:
                    case COM.RC61S:
                    case COM.GSP6:
                    case COM.GSP6G:
                    case COM.GSP8:
                        return COM.GSPSeriesPortocolVersion;
                    default:
                        return COM.NewRC4SeriesPortocolVersion;
                }
            }
        }

        public override Boolean IsCompatible
        {
            get { return ModelNames.ContainsKey(ModelValue); }
        }

        public override String ModelDesc
        {
            get { return ModelNames.ContainsKey(ModelValue) ? ModelNames[ModelValue] : COM.GetDeviceName(ModelValue); }
        }

        /// <summary>
        /// Protocol 48 says by its sensor type whether a second channel is fitted; of the others
        /// the RC4H models have humidity.
        /// </summary>
        public override Boolean Sensor2AlarmAviable
        {
            get
            {
                if (ProtocolVersion == COM.GSPSeriesPortocolVersion)
                {
                    return SensorTypeValue == (int)COM.SensorValueEnum.TemHumi
                        || SensorTypeValue == (int)COM.SensorValueEnum.TemHumiExternal
                        || SensorTypeValue == (int)COM.SensorValueEnum.TemTem;
                }
                return ModelValue >= COM.RC4HA && ModelValue <= COM.RC4HE;
            }
        }

        /// <summary>
        /// Length of the settings frame (33 xx 05): bytes 0 to 23 and the checksum, with protocol
        /// 48 also bytes 24 to 29.
        /// </summary>
        public Int32 ParByteLen
        {
            get { return ProtocolVersion == COM.GSPSeriesPortocolVersion ? 31 : 25; }
        }

        /// <summary>
        /// The max/min display type is in the protocol 48 block (byte 190) and settings frame
        /// (byte 29).
        /// </summary>
        public Boolean MaxMinValueTypeAviable
        {
            get { return ProtocolVersion == COM.GSPSeriesPortocolVersion; }
        }

        public Int32 MaxMinValueType { get; set; }

        /// <summary>
        /// The frames carry no capacity: every model keeps the 16000 records COMCommand gives the
        /// old RC4.
        /// </summary>
        public override Int32 DevicerCapacityMax
        {
            get { return 16000; }
        }

        /// <summary>
        /// Unit code 19 is Fahrenheit.
        /// </summary>
        public override String Sensor1TempUnitDesc
        {
            get { return SensorTempUnitVAL == 19 ? "°F" : "°C"; }
        }

        /// <summary>
        /// With two temperature probes the second channel is in the first one's unit.
        /// </summary>
        public override String Sensor2HumiUnitDesc
        {
            get { return SensorTypeValue == (int)COM.SensorValueEnum.TemTem ? Sensor1TempUnitDesc : base.Sensor2HumiUnitDesc; }
        }

        /// <summary>
        /// State byte 19 of the connect reply.
        /// </summary>
        public override String DeviceStateDesc
        {
            get
            {
                switch (DeviceStateValue)
                {
                    case 0:
                        return T._("未启动");
                    case 1:
                        return T._("停止");
                    case 2:
                        return T._("记录中");
                    case 3:
                        return T._("启动延时");
                    default:
                        return Default.NotApplicable;
                }
            }
        }

        public override String IntervalDesc
        {
            get { return Public.IntervalTimeToString(IntervalValue); }
        }

        /// <summary>
        /// A COM logger does not report its battery.
        /// </summary>
        public override String BatteryDesc
        {
            get { return Default.NotApplicable; }
        }

        /// <summary>
        /// A COM logger has one upper and one lower temperature limit (connect block bytes 8 to 11).
        /// </summary>
        public override Int32 AlarmModeTempValue
        {
            get { return (int)AlarmModes.TEMP; }
        }

        /// <summary>
        /// Byte 27 of the connect block: 0 allowed, 1 forbidden.
        /// </summary>
        public override String ButtonStopAllowDesc
        {
            get { return ButtonStopAllowValue == 0 || ButtonStopAllowValue == 1 ? EnableDisableCollection[ButtonStopAllowValue] : Default.NotApplicable; }
        }

        public override String FirmwareVersionDesc
        {
            get { return FirmwareVersionValue.ToString(); }
        }

        /// <summary>
        /// A COM logger has one upper and one lower limit per channel (slot 0); the other slots,
        /// and the humidity ones without a second channel, are not applicable.
        /// </summary>
        public override String[] UpperLimitTempDSC { get { return limitDescs(UpperLimitTempValue, true); } }
        public override String[] LowerLimitTempDSC { get { return limitDescs(LowerLimitTempValue, true); } }
        public override String[] UpperLimitHumiDSC { get { return limitDescs(UpperLimitHumiValue, Sensor2AlarmAviable); } }
        public override String[] LowerLimitHumiDSC { get { return limitDescs(LowerLimitHumiValue, Sensor2AlarmAviable); } }

        private static String[] limitDescs(float[] values, bool used)
        {
            return values.Select((v, i) => used && i == 0 ? v.ToString(Default.OneDecimalPoint) : Default.NotApplicable).ToArray();
        }

        /// <summary>
        /// Works out from RecordDT what the reports show: first and last record time, maximum,
        /// minimum, average and mean kinetic temperature, and for each channel whether a record
        /// reached a limit (at or past it, as ParseRecord counts it) and when first.
        /// </summary>
        public override Boolean CalculateParameters()
        {
            if (RecordDT == null || RecordDT.Rows.Count == 0)
            {
                return false;
            }
            DataRow[] rows = RecordDT.Rows.Cast<DataRow>().ToArray();
            RecordCount = rows.Length;
            FirstRecordTimeValue = (DateTime)rows[0]["Time"];
            LastRecordTimeValue = (DateTime)rows[rows.Length - 1]["Time"];
            ElapsedTimeDesc = Public.TimeToString((long)(LastRecordTimeValue - FirstRecordTimeValue).TotalSeconds, false);

            DataRow[] temp = rows.Where(r => (float)r["Value1"] != Default.ErrorValueSoftware).ToArray();
            if (temp.Length > 0)
            {
                DataRow max = temp.OrderByDescending(r => (float)r["Value1"]).First();
                DataRow min = temp.OrderBy(r => (float)r["Value1"]).First();
                MaxTemValue = (float)max["Value1"];
                MaxTemTime = (DateTime)max["Time"];
                MinTemValue = (float)min["Value1"];
                MinTemTime = (DateTime)min["Time"];
                ValidTemCount = temp.Length;
                ValidTemSum = temp.Sum(r => (float)r["Value1"]);
                AverageTemValue = (float)Math.Round(ValidTemSum / ValidTemCount, 1);
                // Mean kinetic temperature with ΔH/R = 10000 K, worked in Celsius.
                double mean = temp.Average(r => Math.Exp(-10000.0 / (Public.TempValueFToC((float)r["Value1"], SensorTempUnitVAL) + 273.15)));
                MKTValue = Public.TempValueCToF((float)Math.Round(-10000.0 / Math.Log(mean) - 273.15, 1), SensorTempUnitVAL);
                FirstTiggeredTempValue = CheckLimits(temp, "Value1", UpperLimitTempValue[0], LowerLimitTempValue[0],
                    AlarmStatusUpTempValue, AlarmStatusUpTempDesc, AlarmStatusDownTempValue, AlarmStatusDownTempDesc);
            }
            DataRow[] humi = rows.Where(r => r["Value2"] != DBNull.Value && (float)r["Value2"] != Default.ErrorValueSoftware).ToArray();
            if (Sensor2AlarmAviable && humi.Length > 0)
            {
                DataRow max = humi.OrderByDescending(r => (float)r["Value2"]).First();
                DataRow min = humi.OrderBy(r => (float)r["Value2"]).First();
                MaxHumiValue = (float)max["Value2"];
                MaxHumiTime = (DateTime)max["Time"];
                MinHumiValue = (float)min["Value2"];
                MinHumiTime = (DateTime)min["Time"];
                AverageHumiValue = (float)Math.Round(humi.Average(r => (float)r["Value2"]), 1);
                FirstTiggeredHumiValue = CheckLimits(humi, "Value2", UpperLimitHumiValue[0], LowerLimitHumiValue[0],
                    AlarmStatusUpHumiValue, AlarmStatusUpHumiDesc, AlarmStatusDownHumiValue, AlarmStatusDownHumiDesc);
            }
            return true;
        }

        /// <summary>
        /// Fills slot 0 of the alarm status values and texts of one channel and gives the time of
        /// the first record at or past a limit (ZeroDateTime1 when none).
        /// </summary>
        private static DateTime CheckLimits(DataRow[] rows, string column, float upper, float lower,
            int[] upValue, string[] upDesc, int[] downValue, string[] downDesc)
        {
            bool up = rows.Any(r => (float)r[column] >= upper);
            bool down = rows.Any(r => (float)r[column] <= lower);
            upValue[0] = up ? 1 : 0;
            downValue[0] = down ? 1 : 0;
            upDesc[0] = up ? T._("报警") : T._("正常");
            downDesc[0] = down ? T._("报警") : T._("正常");
            DataRow first = rows.FirstOrDefault(r => (float)r[column] >= upper || (float)r[column] <= lower);
            return first == null ? Default.ZeroDateTime1 : (DateTime)first["Time"];
        }
    }
}
