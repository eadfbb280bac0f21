using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Monitor;
using LanroVel.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Xml;
namespace LanroVel.Devices.COM
{
    public class COMCommand
    {
        public COMParameters ComItem = new COMParameters();

        public string ComName;

        public bool IsHands;

        public bool IsClock;

        public bool IsId;

        public bool IsDeviceModel;

        public bool IsUser;

        public bool IsParameter;

        public bool StopRecord;

        private bool IsDataSum;

        private bool DownLoadStopFlag;

        private bool[] packetReceived;

        private DataTable dt = Consts.Public.CreateTable();

        private byte[] connectReply;

        public bool isconnection;

        private byte[] extraBlock;

        private bool isConnectionRC61;

        public SerialPort SerialPort1 = new SerialPort();

        private List<byte> receiveBuffer = new List<byte>(4096);

        private List<byte[]> receivedData = new List<byte[]>();

        public bool DownLoadSuccessFlag
        {
            get;
            set;
        }

        public bool Error
        {
            get;
            set;
        }

        public int OperationState
        {
            get;
            set;
        }

        public bool DownLoadFinishFlag
        {
            get;
            set;
        }

        private int Task
        {
            get;
            set;
        }

        public bool UpLoadInterrupt;

        private long receivedCount;

        private int lastPacketLen;

        private int nowPacketlen;

        public bool CancelDownload;

        private int recordLength = 2;

        private int packetRecordNumber = 100;

        private int uploadSpeed = 300;

        public List<string> PortNameList;
        public string Message
        {
            get;
            set;
        }

        public int UpPacketIdNow
        {
            get;
            set;
        }

        public int CurrentNumber
        {
            get;
            set;
        }

        public int DataRecordsTotal
        {
            get;
            set;
        }

        public int DataPacketSum
        {
            get;
            set;
        }

        public COMCommand(COMParameters entity)
        {
            ComName = string.Empty;
            PortNameList = new List<string>();
            SerialPort1 = new SerialPort();
            SerialPort1.BaudRate = 115200;
            SerialPort1.StopBits = StopBits.One;
            SerialPort1.DataBits = 8;
            SerialPort1.Parity = Parity.None;
            SerialPort1.DataReceived += comm_DataReceived;
            OperationState = 0;
            ComItem = entity;
            init();
        }

        private void init()
        {
            DownLoadSuccessFlag = false;
            Error = false;
        }

        /// <summary>
        /// Tries COM0 to COM99 for a CH341 adapter first, then looks for Silabser/Slabser entries
        /// in the serial map. The first match wins. A port is only assigned when initialization is
        /// true.
        /// </summary>
        public bool SearchHardware(bool initialization)
        {
            try
            {
                ComName = string.Empty;
                for (int i = 0; i < 100; i++)
                {
                    string text = "COM" + i.ToString().Trim();
                    string comNameFrmt = "\\\\.\\" + text;
                    if (SerialPort1 != null)
                    {
                        SerialPort1.Dispose();
                    }
                    if (CH340.CH341PtNameIsCH341(comNameFrmt))
                    {
                        if (initialization)
                        {
                            SerialPort1.PortName = text;
                            ComName = text;
                        }
                        Message = "Find Devices";
                        return true;
                    }
                }
                RegistryKey localMachine = Registry.LocalMachine;
                RegistryKey registryKey = localMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
                if (registryKey != null && registryKey.GetValueNames() != null)
                {
                    string[] valueNames = registryKey.GetValueNames();
                    foreach (string key in valueNames)
                    {
                        if (key.IndexOf("Silabser") != -1 || key.IndexOf("Slabser") != -1 || key.IndexOf("slabser") != -1)
                        {
                            if (initialization)
                            {
                                SerialPort1.PortName = (string)registryKey.GetValue(key);
                                ComName = (string)registryKey.GetValue(key);
                            }
                            Message = "Find Devices";
                            return true;
                        }
                    }
                }
                Message = "NO Find";
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<string> SearchHardwareList()
        {
            List<string> list = new List<string>();
            try
            {
                // Lists every present port recognised as a CH341 or CP210 adapter. Message always
                // ends up "NO Find", so callers should use the list's count instead.
                string[] portNames = SerialPort.GetPortNames();
                foreach (string text in portNames)
                {
                    string pszPortName = "\\\\.\\" + text;
                    if (SerialPort1 != null)
                    {
                        SerialPort1.Dispose();
                    }
                    if (CH340.CH341PtNameIsCH341(pszPortName))
                    {
                        Message = "Find Devices";
                        list.Add(text);
                    }
                    else if (CP210.GetPortNameIsCP210(text))
                    {
                        Message = "Find Devices";
                        list.Add(text);
                    }
                }
                Message = "NO Find";
                return list;
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public bool ShakeHands()
        {
            try
            {
                IsHands = false;
                byte[] array = new byte[5];
                // Up to three tries. The flag is set by the receive handler, and the 500 ms pause
                // gives it time to see the reply before the next check.
                for (int i = 1; i < 4; i++)
                {
                    if (IsHands)
                    {
                        break;
                    }
                    Task = 1;
                    receiveBuffer.Clear();
                    try
                    {
                        if (!SerialPort1.IsOpen)
                        {
                            SerialPort1.Open();
                        }
                        // The fixed last byte 214 is the same sum rule applied to 204 + 10.
                        array[0] = 204;
                        array[1] = 0;
                        array[2] = 10;
                        array[3] = 0;
                        array[4] = 214;
                        SerialPort1.DtrEnable = false;
                        SerialPort1.DtrEnable = true;
                        SerialPort1.Write(array, 0, 5);
                    }
                    catch
                    {
                    }
                    Thread.Sleep(500);
                }
                if (IsHands)
                {
                    try
                    {
                        if (SerialPort1.IsOpen)
                        {
                            SerialPort1.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Message = "Handshake Success";
                    return true;
                }
                Message = T._("连接失败");
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = "Handshake Fail";
                return false;
            }
            catch (Exception)
            {
                Message = "Handshake Fail";
                return false;
            }
        }

        public bool ShakeHands(string portName)
        {
            try
            {
                IsHands = false;
                SerialPort1.PortName = portName;
                byte[] array = new byte[5];
                for (int i = 1; i < 4; i++)
                {
                    if (IsHands)
                    {
                        break;
                    }
                    Task = 1;
                    receiveBuffer.Clear();
                    try
                    {
                        if (!SerialPort1.IsOpen)
                        {
                            SerialPort1.Open();
                        }
                        array[0] = 204;
                        array[1] = 0;
                        array[2] = 10;
                        array[3] = 0;
                        array[4] = 214;
                        SerialPort1.DtrEnable = false;
                        SerialPort1.DtrEnable = true;
                        SerialPort1.Write(array, 0, 5);
                    }
                    catch
                    {
                    }
                    Thread.Sleep(500);
                }
                if (IsHands)
                {
                    try
                    {
                        if (SerialPort1.IsOpen)
                        {
                            SerialPort1.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Message = "Handshake Success";
                    return true;
                }
                Message = T._("连接失败");
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = "Handshake Fail";
                return false;
            }
            catch (Exception)
            {
                Message = "Handshake Fail";
                return false;
            }
        }

        /// <summary>
        /// Tries each listed port in order. The first port that handshakes decides the result, and
        /// later ports are never tried even if the connect or parse step fails.
        /// </summary>
        public bool Connection()
        {
            if (PortNameList.Count > 0)
            {
                foreach (string item in PortNameList)
                {
                    if (ShakeHands(item))
                    {
                        ComName = item;
                        if (ConnectionCommand())
                        {
                            ComItem = new COMParameters();
                            if (ParseParameter(connectReply))
                            {
                                if (!ComItem.IsCompatible)
                                {
                                    return false;
                                }
                                Message = "Connect Success";
                                OperationState = 1;
                                return true;
                            }
                            Message = "Parameter parsing error";
                            return false;
                        }
                        Message = "Connect Fail";
                        return false;
                    }
                }
                Message = "Connect Fail";
                return false;
            }
            Message = "Connect Fail";
            return false;
        }

        public bool ConnectionCommand()
        {
            try
            {
                // Old reply bytes are zeroed so a failed attempt does not leave an earlier
                // device's parameters to be parsed.
                if (connectReply != null && connectReply.Length > 0)
                {
                    for (int i = 0; i <= connectReply.Length - 1; i++)
                    {
                        connectReply[i] = 0;
                    }
                }
                isconnection = false;
                for (int j = 1; j < 4; j++)
                {
                    if (isconnection)
                    {
                        break;
                    }
                    Task = 2;
                    receiveBuffer.Clear();
                    if (!SerialPort1.IsOpen)
                    {
                        SerialPort1.Open();
                    }
                    byte[] array = new byte[5];
                    int num = 0;
                    // Command frames are a start byte, an address, a command code and an argument,
                    // then the low byte of their sum. Example: 204 + 0 + 6 + 0 = 210.
                    array[0] = 204;
                    array[1] = 0;
                    array[2] = 6;
                    array[3] = 0;
                    SerialPort1.DtrEnable = false;
                    for (int k = 0; k < array.Length; k++)
                    {
                        num += array[k];
                    }
                    num &= 0xFF;
                    array[4] = (byte)num;
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    SerialPort1.Write(array, 0, 5);
                    Thread.Sleep(500);
                }
                if (isconnection)
                {
                    try
                    {
                        if (SerialPort1.IsOpen)
                        {
                            SerialPort1.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // For these model codes the 160-byte block is followed by a 100-byte extra
                    // block. Together they make the 260-byte buffer that ParseParameter accepts.
                    if (receiveBuffer[3] == 61 || receiveBuffer[3] == 62 || receiveBuffer[3] == 64 || receiveBuffer[3] == 63 || receiveBuffer[3] == 80)
                    {
                        if (ConnectDeviceRC61())
                        {
                            // Appends the extra block after the main block so offsets 0 to 159
                            // keep their meaning for ParseParameter.
                            byte[] array2 = new byte[connectReply.Length + extraBlock.Length];
                            Array.Copy(connectReply, 0, array2, 0, connectReply.Length);
                            Array.Copy(extraBlock, 0, array2, connectReply.Length, extraBlock.Length);
                            connectReply = new byte[array2.Length];
                            Array.Copy(array2, connectReply, array2.Length);
                            return true;
                        }
                        isconnection = false;
                        return false;
                    }
                    return true;
                }
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool ConnectDeviceRC61()
        {
            isConnectionRC61 = false;
            for (int i = 1; i < 4; i++)
            {
                if (isConnectionRC61)
                {
                    break;
                }
                Task = 10;
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[5];
                int num = 0;
                array[0] = 204;
                array[1] = 0;
                array[2] = 12;
                array[3] = 0;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < array.Length; j++)
                {
                    num += array[j];
                }
                num &= 0xFF;
                array[4] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 5);
                Thread.Sleep(500);
            }
            if (isConnectionRC61)
            {
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                isconnection = true;
                return true;
            }
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            isconnection = false;
            return false;
        }

        /// <summary>
        /// The time is sent as a big-endian year followed by one byte each for month, day, hour,
        /// minute and second. Example: year 2000 is sent as 7, 208.
        /// </summary>
        public bool SetDeviceTime()
        {
            IsClock = false;
            Task = 4;
            for (int i = 0; i < 3; i++)
            {
                if (IsClock)
                {
                    break;
                }
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[12];
                try
                {
                    // Clears cached time zone data so DateTime.Now reflects any zone change made
                    // while the program runs.
                    TimeZoneInfo.ClearCachedData();
                }
                catch (Exception)
                {
                }
                int num = 0;
                int num2 = DateTime.Now.Year / 256;
                int num3 = DateTime.Now.Year % 256;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 7;
                array[3] = 0;
                array[4] = (byte)num2;
                array[5] = (byte)num3;
                array[6] = (byte)DateTime.Now.Month;
                array[7] = (byte)DateTime.Now.Day;
                array[8] = (byte)DateTime.Now.Hour;
                array[9] = (byte)DateTime.Now.Minute;
                array[10] = (byte)DateTime.Now.Second;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < array.Length; j++)
                {
                    num += array[j];
                }
                num &= 0xFF;
                array[11] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 12);
                Thread.Sleep(500);
            }
            if (IsClock)
            {
                Message = T._("设备时间");
                return true;
            }
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            Message = "Set Clock Fail";
            return false;
        }

        public bool SetSerialNumber(string userid)
        {
            string text;
            // Only the last 10 characters are kept. Example: "AB1234567890" → "1234567890".
            if (userid.Length > 10)
            {
                int startIndex = userid.Length - 10;
                text = userid.Substring(startIndex, 10);
            }
            else
            {
                text = userid;
            }
            IsId = false;
            Task = 8;
            for (int i = 0; i < 3; i++)
            {
                if (IsId)
                {
                    break;
                }
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[15];
                int num = 0;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 11;
                array[3] = 0;
                // Text is encoded with the system default code page and copied into the payload
                // from byte 4.
                byte[] bytes = Encoding.GetEncoding(0).GetBytes(text);
                for (int j = 0; j < bytes.Length; j++)
                {
                    array[j + 4] = bytes[j];
                }
                SerialPort1.DtrEnable = false;
                for (int k = 0; k < array.Length; k++)
                {
                    num += array[k];
                }
                num &= 0xFF;
                array[14] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 15);
                Thread.Sleep(1000);
            }
            if (IsId)
            {
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = T._("编码设置成功");
                return true;
            }
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            Message = T._("编码设置失败");
            return false;
        }

        public bool SetDeviceModel(int Model)
        {
            IsDeviceModel = false;
            Task = 11;
            for (int i = 0; i < 4; i++)
            {
                if (IsDeviceModel)
                {
                    break;
                }
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[6];
                int num = 0;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 4;
                array[3] = 0;
                array[4] = (byte)Model;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < array.Length; j++)
                {
                    num += array[j];
                }
                num &= 0xFF;
                array[5] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 6);
                Thread.Sleep(1000);
            }
            if (IsDeviceModel)
            {
                Message = "Set Model Success";
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                return true;
            }
            Message = "Set Model Fail";
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool SetTravelDSC(string strUser)
        {
            IsUser = false;
            Task = 5;
            for (int i = 0; i < 10; i++)
            {
                if (IsUser)
                {
                    break;
                }
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                // The trip text has 100 payload bytes, 4 to 103. Unused bytes stay zero, and
                // ParseParameter strips them when reading.
                byte[] array = new byte[105];
                int num = 0;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 9;
                array[3] = 0;
                byte[] bytes = Encoding.GetEncoding(0).GetBytes(strUser);
                for (int j = 0; j < bytes.Length && j < 100; j++)
                {
                    array[j + 4] = bytes[j];
                }
                SerialPort1.DtrEnable = false;
                for (int k = 0; k < array.Length; k++)
                {
                    num += array[k];
                }
                num &= 0xFF;
                array[104] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 105);
                Thread.Sleep(2000);
            }
            if (IsUser)
            {
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = T._("用户信息设置成功");
                return true;
            }
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            Message = T._("设置用户信息失败");
            return false;
        }

        public bool stopLogger()
        {
            StopRecord = false;
            Task = 9;
            for (int i = 0; i < 4; i++)
            {
                if (StopRecord)
                {
                    break;
                }
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[5];
                int num = 0;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 8;
                array[3] = 0;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < array.Length; j++)
                {
                    num += array[j];
                }
                num &= 0xFF;
                array[4] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 5);
                Thread.Sleep(500);
            }
            if (StopRecord)
            {
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = "Stop Success";
                return true;
            }
            try
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            Message = "Stop Fail";
            return false;
        }

        public bool SetParameterCommand(COMParameters argument)
        {
            try
            {
                IsParameter = false;
                Task = 3;
                // The checks run before anything is sent, so invalid input never reaches the
                // device and Message says which value failed.
                if (argument.IntervalValue < 10 || argument.IntervalValue > 86400)
                {
                    Message = T._("记录间隔值超出允许范围");
                    return false;
                }
                if (argument.NewDeviceAddress < 0 || argument.NewDeviceAddress > 255)
                {
                    Message = T._("设备地址值超出允许范围");
                    return false;
                }
                if (argument.LowerLimitTempValue[0] >= argument.UpperLimitTempValue[0])
                {
                    Message = argument.Sensor1TempName + T._("报警下限值大于上限值");
                    return false;
                }
                if (argument.UpperLimitTempValue[0] > argument.AlarmRangeMaxTemp)
                {
                    Message = argument.Sensor1TempName + T._("报警上限值应小于") + argument.AlarmRangeMaxTemp.ToString();
                    return false;
                }
                if (argument.LowerLimitTempValue[0] < argument.AlarmRangeMinTemp)
                {
                    Message = argument.Sensor1TempName + T._("报警下限值应大于") + argument.AlarmRangeMinTemp.ToString();
                    return false;
                }
                if (argument.RegulateTValue > argument.RegulateRangeMaxTemp)
                {
                    Message = argument.Sensor1TempName + T._("校正值应小于") + argument.RegulateRangeMaxTemp.ToString();
                    return false;
                }
                if (argument.RegulateTValue < argument.RegulateRangeMinTemp)
                {
                    Message = argument.Sensor1TempName + T._("校正值应大于") + argument.RegulateRangeMinTemp.ToString();
                    return false;
                }
                if (argument.Sensor2AlarmAviable)
                {
                    if (argument.UpperLimitHumiValue[0] > argument.AlarmRangeMaxHumi)
                    {
                        Message = argument.Sensor2HumiName + T._("报警上限值应小于") + argument.AlarmRangeMaxHumi.ToString();
                        return false;
                    }
                    if (argument.LowerLimitHumiValue[0] < argument.AlarmRangeMinHumi)
                    {
                        Message = argument.Sensor2HumiName + T._("报警下限值应大于") + argument.AlarmRangeMinHumi.ToString();
                        return false;
                    }
                    if (argument.RegulateHValue > argument.RegulateRangeMaxHumi)
                    {
                        Message = argument.Sensor2HumiName + T._("校正值应小于") + argument.RegulateRangeMaxHumi.ToString();
                        return false;
                    }
                    if (argument.RegulateHValue < argument.RegulateRangeMinHumi)
                    {
                        Message = argument.Sensor2HumiName + T._("校正值应大于") + argument.RegulateRangeMinHumi.ToString();
                        return false;
                    }
                }
                // Splits the interval into hours, minutes and seconds. Example: 5400 → 1, 30, 0.
                int num = argument.IntervalValue / 3600;
                int num2 = argument.IntervalValue % 3600 / 60;
                int num3 = argument.IntervalValue % 3600 % 60;
                for (int i = 0; i < 3; i++)
                {
                    if (IsParameter)
                    {
                        break;
                    }
                    receiveBuffer.Clear();
                    if (!SerialPort1.IsOpen)
                    {
                        SerialPort1.Open();
                    }
                    // Frame length depends on ParByteLen. The checksum always goes in the last
                    // byte, so fields beyond 23 are only written for protocol 48.
                    byte[] array = new byte[argument.ParByteLen];
                    int num4 = 0;
                    array[0] = 51;
                    array[1] = (byte)ComItem.OldDeviceAddress;
                    array[2] = 5;
                    array[3] = 0;
                    array[4] = (byte)num;
                    array[5] = (byte)num2;
                    array[6] = (byte)num3;
                    // Values are sent as tenths in two big-endian bytes. Negatives go out as two's
                    // complement: −12.5 → −125 → 0xFF,0x83, the form ParseParameter reads back.
                    int num5 = Convert.ToInt32(argument.UpperLimitTempValue[0] * 10f);
                    array[7] = (byte)(num5 >> 8);
                    array[8] = (byte)num5;
                    num5 = Convert.ToInt32(argument.LowerLimitTempValue[0] * 10f);
                    array[9] = (byte)(num5 >> 8);
                    array[10] = (byte)num5;
                    array[11] = (byte)argument.NewDeviceAddress;
                    array[12] = (byte)argument.ButtonStopAllowValue;
                    array[13] = (byte)argument.DelayTimeValue;
                    array[14] = (byte)argument.KeyToneAllowValue;
                    array[15] = (byte)argument.AlarmToneAllowValue;
                    array[16] = (byte)argument.SensorTempUnitVAL;
                    num5 = Convert.ToInt32(argument.RegulateTValue * 10f);
                    // The temperature correction gets only one byte, so its tenths must fit
                    // −128..127.
                    array[17] = (byte)num5;
                    if (argument.Sensor2AlarmAviable && argument.ProtocolVersion != Consts.COM.GSPSeriesPortocolVersion)
                    {
                        num5 = Convert.ToInt32(argument.UpperLimitHumiValue[0] * 10f);
                        array[18] = (byte)(num5 >> 8);
                        array[19] = (byte)num5;
                        num5 = Convert.ToInt32(argument.LowerLimitHumiValue[0] * 10f);
                        array[20] = (byte)(num5 >> 8);
                        array[21] = (byte)num5;
                        num5 = Convert.ToInt32(argument.RegulateHValue * 10f);
                        array[22] = (byte)(num5 >> 8);
                        array[23] = (byte)num5;
                    }
                    else if (argument.ModelValue == 40)
                    {
                        array[18] = 0;
                        array[19] = 0;
                        array[20] = 0;
                        array[21] = 0;
                        array[22] = 0;
                        array[23] = 0;
                    }
                    else if (argument.ProtocolVersion == Consts.COM.GSPSeriesPortocolVersion)
                    {
                        num5 = Convert.ToInt32(argument.UpperLimitHumiValue[0] * 10f);
                        array[18] = (byte)(num5 >> 8);
                        array[19] = (byte)num5;
                        num5 = Convert.ToInt32(argument.LowerLimitHumiValue[0] * 10f);
                        array[20] = (byte)(num5 >> 8);
                        array[21] = (byte)num5;
                        num5 = Convert.ToInt32(argument.RegulateHValue * 10f);
                        array[22] = (byte)(num5 >> 8);
                        array[23] = (byte)num5;
                        array[24] = (byte)argument.StroageModelValue;
                        array[25] = (byte)argument.SensorTypeValue;
                        array[26] = (byte)argument.IntervalShortenedValue;
                        array[27] = (byte)argument.DisplayTimeValue;
                        array[28] = (byte)argument.AlarmToneInervalValue;
                        if (argument.MaxMinValueTypeAviable)
                        {
                            array[29] = (byte)argument.MaxMinValueType;
                        }
                    }
                    SerialPort1.DtrEnable = false;
                    // The checksum slot is still zero when the sum is taken, so summing the whole
                    // array equals summing the payload.
                    for (int j = 0; j <= argument.ParByteLen - 1; j++)
                    {
                        num4 += array[j];
                    }
                    num4 &= 0xFF;
                    array[argument.ParByteLen - 1] = (byte)num4;
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    SerialPort1.Write(array, 0, argument.ParByteLen);
                    Thread.Sleep(1000);
                }
                if (IsParameter)
                {
                    try
                    {
                        if (SerialPort1.IsOpen)
                        {
                            SerialPort1.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // A successful write sets OperationState to 3; Connection sets it to 1.
                    OperationState = 3;
                    Message = T._("参数设置成功");
                    return true;
                }
                Message = T._("参数设置失败");
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                Message = T._("参数设置失败");
                return false;
            }
            catch (Exception)
            {
                Message = T._("参数设置失败");
                return false;
            }
        }

        /// <summary>
        /// Requests the record count, which also sets up packet counts and download state in the
        /// receive handler.
        /// </summary>
        public bool GetRecordsNumber()
        {
            try
            {
                IsDataSum = false;
                for (int attempt = 1; attempt < 4; attempt++)
                {
                    if (IsDataSum)
                    {
                        break;
                    }
                    Task = 6;
                    receiveBuffer.Clear();
                    if (!SerialPort1.IsOpen)
                    {
                        SerialPort1.Open();
                    }
                    byte[] array = new byte[5];
                    int num = 0;
                    array[0] = 51;
                    array[1] = (byte)ComItem.OldDeviceAddress;
                    array[2] = 1;
                    array[3] = 0;
                    SerialPort1.DtrEnable = false;
                    for (int i = 0; i < array.Length; i++)
                    {
                        num += array[i];
                    }
                    num &= 0xFF;
                    array[4] = (byte)num;
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    SerialPort1.Write(array, 0, 5);
                    Thread.Sleep(500);
                }
                if (IsDataSum)
                {
                    try
                    {
                        if (SerialPort1.IsOpen)
                        {
                            SerialPort1.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    return true;
                }
                Message = T._("读取数据失败");
                return false;
            }
            catch (Exception)
            {
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public void getRecords()
        {
            // Flags are cleared before starting so callers polling DownLoadFinishFlag do not see
            // the result of the previous run.
            CancelDownload = false;
            DownLoadSuccessFlag = false;
            DownLoadFinishFlag = false;
            if (GetRecordsNumber() && DataPacketSum > 0)
            {
                // The thread is not a background thread, so the process stays alive until the
                // download ends. It runs only if the count request worked and at least one packet
                // exists.
                new Thread(downloadRecords)
                {
                    IsBackground = false
                }.Start(uploadSpeed);
            }
        }

        /// <summary>
        /// Runs on its own thread. For each packet it sends up to four requests, and the receive
        /// handler marks the packet done. Once a packet is marked, UpPacketIdNow moves on. The loop
        /// ends when DownLoadStopFlag is set: by the handler after the last packet, by a cancel, or
        /// by a failure.
        /// </summary>
        private void downloadRecords(object uploadSpeed)
        {
            while (!DownLoadStopFlag)
            {
                if (CancelDownload)
                {
                    CancelDownload = false;
                    DownLoadStopFlag = true;
                }
                // num counts send attempts for the current packet. The flag check comes before
                // each send, so a reply to an earlier attempt moves on without sending again.
                for (int num = 0; num <= 4; num++)
                {
                    if (packetReceived[UpPacketIdNow])
                    {
                        UpPacketIdNow++;
                        break;
                    }
                    // After four unanswered requests the download is abandoned. Packets already
                    // received are still parsed and kept in RecordDT, but the flags report
                    // failure.
                    if (num >= 4)
                    {
                        if (receivedData.Count > 0)
                        {
                            DataTable dataTable = ParseRecord(receivedData);
                            if (dataTable.Rows.Count > 0)
                            {
                                ComItem.RecordDT = dataTable;
                            }
                        }
                        DownLoadSuccessFlag = false;
                        Message = T._("读取数据失败");
                        DownLoadStopFlag = true;
                        DownLoadFinishFlag = true;
                        try
                        {
                            if (SerialPort1.IsOpen)
                            {
                                SerialPort1.Close();
                            }
                        }
                        catch
                        {
                        }
                        return;
                    }
                    // A false return means the write threw and downloadCommand has already set
                    // DownLoadStopFlag, so the outer loop exits.
                    if (!downloadCommand(UpPacketIdNow))
                    {
                        break;
                    }
                    // The pause is the per-model uploadSpeed in milliseconds that ParseParameter
                    // chose. The device's reply must arrive within it before the flag is checked
                    // again.
                    Thread.Sleep(Convert.ToInt32(uploadSpeed));
                }
            }
            if (receivedData.Count > 0)
            {
                DataTable dataTable2 = ParseRecord(receivedData);
                if (dataTable2.Rows.Count > 0)
                {
                    ComItem.RecordDT = dataTable2;
                    ComItem.CalculateParameters();
                }
            }
            DownLoadFinishFlag = true;
            DownLoadSuccessFlag = packetReceived[DataPacketSum - 1];
        }

        /// <summary>
        /// Sends one packet request; the packet index goes in the argument byte. Only the write
        /// happens here, and the reply is handled in comm_DataReceived. A failed write shuts the
        /// port and stops the download.
        /// </summary>
        private bool downloadCommand(int packetID)
        {
            try
            {
                Task = 7;
                receiveBuffer.Clear();
                if (!SerialPort1.IsOpen)
                {
                    SerialPort1.Open();
                }
                byte[] array = new byte[5];
                int num = 0;
                array[0] = 51;
                array[1] = (byte)ComItem.OldDeviceAddress;
                array[2] = 2;
                array[3] = (byte)packetID;
                SerialPort1.DtrEnable = false;
                for (int i = 0; i < array.Length; i++)
                {
                    num += array[i];
                }
                num &= 0xFF;
                array[4] = (byte)num;
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(array, 0, 5);
                return true;
            }
            catch (Exception)
            {
                DownLoadStopFlag = true;
                DownLoadSuccessFlag = false;
                isconnection = false;
                UpLoadInterrupt = true;
                Message = T._("读取数据失败");
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                        SerialPort1.Dispose();
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        SerialPort1.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                Message = T._("数据上传遇到异常错误，请重启程序");
                Thread.Sleep(1000);
                return false;
            }
        }

        private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int bytesToRead = SerialPort1.BytesToRead;
                byte[] array = new byte[bytesToRead];
                receivedCount += bytesToRead;
                SerialPort1.Read(array, 0, bytesToRead);
                receiveBuffer.AddRange(array);
                // Task selects how the accumulated buffer is read. Every sender sets Task and
                // clears receiveBuffer before writing, so bytes from an earlier command are not
                // mixed in.
                switch (Task)
                {
                    case 1:
                        // Short replies only need at least 3 bytes and a fixed value in byte 1.
                        // Each Task value expects its own byte, and no checksum is checked.
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 165)
                        {
                            IsHands = true;
                        }
                        break;
                    case 2:
                        {
                            int num = 0;
                            // The connection reply is 160 bytes. Byte 159 is the low byte of the
                            // sum of bytes 0 to 158, and byte 0 must be 85.
                            if (receiveBuffer.Count >= 160 - num)
                            {
                                int num2 = 0;
                                for (int k = 0; k <= 158 - num; k++)
                                {
                                    num2 += receiveBuffer[k];
                                }
                                if (receiveBuffer[159 - num] == num2 % 256 && receiveBuffer[0] == 85)
                                {
                                    isconnection = true;
                                    // The reply is copied out because receiveBuffer is cleared by
                                    // the next command.
                                    connectReply = new byte[receiveBuffer.Count];
                                    for (int l = 0; l < connectReply.Length; l++)
                                    {
                                        connectReply[l] = 0;
                                    }
                                    receiveBuffer.CopyTo(connectReply);
                                }
                            }
                            break;
                        }
                    case 3:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 160)
                        {
                            IsParameter = true;
                        }
                        break;
                    case 4:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 163)
                        {
                            IsClock = true;
                        }
                        break;
                    case 5:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 171)
                        {
                            IsUser = true;
                        }
                        break;
                    case 6:
                        // This reply is 11 bytes long. Byte 10 is the low byte of the sum of bytes
                        // 0 to 9.
                        if (receiveBuffer.Count >= 11)
                        {
                            int num3 = 0;
                            for (int m = 0; m <= 9; m++)
                            {
                                num3 += receiveBuffer[m];
                            }
                            if (receiveBuffer[10] == num3 % 256)
                            {
                                IsDataSum = true;
                                // The record count is big-endian in reply bytes 1 and 2.
                                DataRecordsTotal = receiveBuffer[1] * 256 + receiveBuffer[2];
                                // Worked example with packetRecordNumber 100 and a device count of
                                // 1234: 12 full packets plus a final one of 34 records.
                                // DataPacketSum becomes 13 and lastPacketLen 34.
                                DataPacketSum = (receiveBuffer[1] * 256 + receiveBuffer[2]) / packetRecordNumber;
                                lastPacketLen = (receiveBuffer[1] * 256 + receiveBuffer[2]) % packetRecordNumber;
                                if (lastPacketLen > 0)
                                {
                                    DataPacketSum++;
                                }
                                // Resets all download state, so each count request starts a fresh
                                // download from packet 0.
                                packetReceived = new bool[DataPacketSum];
                                for (int n = 0; n < DataPacketSum; n++)
                                {
                                    packetReceived[n] = false;
                                }
                                UpPacketIdNow = 0;
                                DownLoadStopFlag = false;
                                receivedData.Clear();
                            }
                        }
                        break;
                    case 7:
                        {
                            int num4 = 0;
                            if (UpPacketIdNow < DataPacketSum)
                            {
                                // Expected length of a packet is records × recordLength plus 2
                                // framing bytes. With recordLength 4, a full packet of 100 is 402
                                // bytes and a last packet of 34 is 138 bytes.
                                if (UpPacketIdNow == DataPacketSum - 1 && lastPacketLen > 0)
                                {
                                    nowPacketlen = lastPacketLen * recordLength + 2;
                                }
                                else
                                {
                                    nowPacketlen = packetRecordNumber * recordLength + 2;
                                }
                                CurrentNumber = UpPacketIdNow * packetRecordNumber;
                                // The length must match exactly, not at least, so the packet is
                                // only checked once the buffer holds exactly one whole packet.
                                if (receiveBuffer.Count == nowPacketlen)
                                {
                                    byte[] array2 = new byte[nowPacketlen];
                                    receiveBuffer.CopyTo(array2);
                                    // Checksum is the low byte of the sum of every byte except the
                                    // last.
                                    for (int i = 0; i <= nowPacketlen - 2; i++)
                                    {
                                        num4 += array2[i];
                                    }
                                    if (array2[nowPacketlen - 1] == num4 % 256)
                                    {
                                        packetReceived[UpPacketIdNow] = true;
                                        receivedData.Add(array2);
                                        // After the last packet, CurrentNumber is set to the true
                                        // total rather than a multiple of packetRecordNumber.
                                        // Example: 12 × 100 + 34 = 1234.
                                        if (UpPacketIdNow >= DataPacketSum - 1)
                                        {
                                            if (lastPacketLen == 0)
                                            {
                                                CurrentNumber = (UpPacketIdNow + 1) * packetRecordNumber;
                                            }
                                            else
                                            {
                                                CurrentNumber = UpPacketIdNow * packetRecordNumber + lastPacketLen;
                                            }
                                            DownLoadStopFlag = true;
                                            DownLoadSuccessFlag = true;
                                        }
                                        // The port is closed after every good packet.
                                        // downloadCommand reopens it for the next request.
                                        if (SerialPort1.IsOpen)
                                        {
                                            SerialPort1.Close();
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case 8:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 167)
                        {
                            IsId = true;
                        }
                        break;
                    case 9:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 170)
                        {
                            StopRecord = true;
                        }
                        break;
                    case 10:
                        // The extra block is 100 bytes, checked the same way: byte 99 is the
                        // checksum over bytes 0 to 98, and byte 0 must be 85.
                        if (receiveBuffer.Count >= 100)
                        {
                            int num5 = 0;
                            for (int j = 0; j < 99; j++)
                            {
                                num5 += receiveBuffer[j];
                            }
                            if (receiveBuffer[99] == num5 % 256 && receiveBuffer[0] == 85)
                            {
                                isConnectionRC61 = true;
                                extraBlock = new byte[receiveBuffer.Count];
                                for (int i = 0; i < extraBlock.Length; i++)
                                {
                                    extraBlock[i] = 0;
                                }
                                receiveBuffer.CopyTo(extraBlock);
                            }
                        }
                        break;
                    case 11:
                        if (receiveBuffer.Count >= 3 && receiveBuffer[1] == 172)
                        {
                            IsDeviceModel = true;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // A failure while counting or downloading stops the download loop and marks it
                // unsuccessful. Other tasks just close the port and leave their flag false, so the
                // sender's retry loop runs out.
                if (Task == 6 || Task == 7)
                {
                    Message = T._("读取数据失败");
                    DownLoadStopFlag = true;
                    DownLoadSuccessFlag = false;
                    Thread.Sleep(1000);
                }
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Fills ComItem from the reply bytes. Any exception gives false, and ComItem may then be
        /// partly filled.
        /// </summary>
        private bool ParseParameter(byte[] buffer)
        {
            try
            {
                // Only 160- or 260-byte buffers carry a model code in byte 3. That code sets
                // record size, records per packet and download pause. Any other length falls back
                // to model 39 settings on ComItem.
                switch (buffer.Length)
                {
                    case 160:
                    case 260:
                        switch (buffer[3])
                        {
                            case Consts.COM.RC4:
                                ComItem.ModelValue = Consts.COM.RC4;
                                recordLength = 2;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.RC4HA:
                                ComItem.ModelValue = Consts.COM.RC4HA;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.RC4HC:
                                ComItem.ModelValue = Consts.COM.RC4HC;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.RC4HD:
                                ComItem.ModelValue = Consts.COM.RC4HD;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.RC4HE:
                                ComItem.ModelValue = Consts.COM.RC4HE;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.EC4A:
                                ComItem.ModelValue = Consts.COM.EC4A;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.EC4C:
                                ComItem.ModelValue = Consts.COM.EC4C;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                            case Consts.COM.RC5:
                                ComItem.ModelValue = Consts.COM.RC5;
                                recordLength = 2;
                                packetRecordNumber = 500;
                                uploadSpeed = 500;
                                break;
                            case Consts.COM.RC61:
                                ComItem.ModelValue = Consts.COM.RC61;
                                recordLength = 4;
                                packetRecordNumber = 200;
                                uploadSpeed = 800;
                                break;
                            case Consts.COM.GSP6:
                                ComItem.ModelValue = Consts.COM.GSP6;
                                recordLength = 4;
                                packetRecordNumber = 200;
                                uploadSpeed = 800;
                                break;
                            case Consts.COM.RC61S:
                                ComItem.ModelValue = Consts.COM.RC61S;
                                recordLength = 4;
                                packetRecordNumber = 200;
                                uploadSpeed = 800;
                                break;
                            case Consts.COM.GSP8:
                                ComItem.ModelValue = Consts.COM.GSP8;
                                recordLength = 4;
                                packetRecordNumber = 200;
                                uploadSpeed = 800;
                                break;
                            case Consts.COM.GSP6G:
                                ComItem.ModelValue = Consts.COM.GSP6G;
                                recordLength = 4;
                                packetRecordNumber = 200;
                                uploadSpeed = 800;
                                break;
                            default:
                                ComItem.ModelValue = Consts.COM.RC4;
                                recordLength = 4;
                                packetRecordNumber = 100;
                                uploadSpeed = 300;
                                break;
                        }
                        break;
                    default:
                        {
                            ComItem.ModelValue = Consts.COM.RC4Old;
                            ComItem.DeviceProtocolMode = 1;
                            ComItem.RecordLength = 2;
                            ComItem.PacketRecordNumber = 100;
                            ComItem.DevicerCapacityMax = 16000;
                            ComItem.UploadSpeed = 300;
                            break;
                        }
                }
                ComItem.FirmwareVersionValue = buffer[4];
                try
                {
                    // Interval is stored as hours, minutes, seconds in bytes 5 to 7. Example: 1,
                    // 30, 0 gives 5400 seconds.
                    ComItem.IntervalValue = buffer[5] * 3600 + buffer[6] * 60 + buffer[7];
                }
                catch (Exception)
                {
                }
                try
                {
                    // Dates are a big-endian year followed by one byte each for month, day, hour,
                    // minute and second. An impossible date makes DateTime throw, and
                    // ZeroDateTime1 is used instead.
                    ComItem.lastTimeConnect = new DateTime(buffer[12] * 256 + buffer[13], buffer[14], buffer[15], buffer[16], buffer[17], buffer[18]);
                }
                catch (Exception)
                {
                    ComItem.lastTimeConnect = Default.ZeroDateTime1;
                }
                try
                {
                    ComItem.LoggerStartTimeValue = new DateTime(buffer[20] * 256 + buffer[21], buffer[22], buffer[23], buffer[24], buffer[25], buffer[26]);
                }
                catch (Exception)
                {
                    ComItem.LoggerStartTimeValue = Default.ZeroDateTime1;
                }
                ComItem.RecordsNumberActual = buffer[29] * 256 + buffer[30];
                ComItem.OldDeviceAddress = buffer[1];
                ComItem.NewDeviceAddress = buffer[1];
                ComItem.DelayTimeValue = buffer[148];
                ComItem.DeviceStateValue = buffer[19];
                // Byte 19 is the device state. The expected stop time is start +
                // (DevicerCapacityMax − 1) × interval. Example: capacity 16000 and interval 60
                // gives 959,940 seconds after start.
                switch (buffer[19])
                {
                    case 0:
                        ComItem.LoggerStartTimeValue = Default.ZeroDateTime1;
                        ComItem.expectStopTime = T._("未启动");
                        ComItem.RealStopTimeDesc = T._("未启动");
                        break;
                    case 1:
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds((ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue).ToString(Default.DateTimeFormat);
                        ComItem.RealStopTimeDesc = T._("只有在记录状态下才可停止记录");
                        break;
                    case 2:
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds((ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue).ToString(Default.DateTimeFormat);
                        break;
                    case 3:
                        // State 3 also adds DelayTimeValue hours to the expected stop time.
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds((ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue + Convert.ToSingle(ComItem.DelayTimeValue) * 3600f).ToString(Default.DateTimeFormat);
                        ComItem.RealStopTimeDesc = T._("未启动");
                        break;
                }
                ComItem.ButtonStopAllowValue = buffer[27];
                try
                {
                    ComItem.DeviceTime = new DateTime(buffer[31] * 256 + buffer[32], buffer[33], buffer[34], buffer[35], buffer[36], buffer[37]);
                }
                catch (Exception)
                {
                    ComItem.DeviceTime = Default.ZeroDateTime1;
                }
                CCOM.DeviceTime = ComItem.DeviceTime;
                byte[] array = new byte[100];
                for (int i = 38; i <= 137; i++)
                {
                    array[i - 38] = buffer[i];
                }
                // The trip text is read from bytes 38 to 137 and the serial from 138 to 147, with
                // zero padding removed.
                ComItem.TravelDesc = Encoding.GetEncoding(0).GetString(array).Replace("\0", "");
                byte[] array2 = new byte[10];
                for (int j = 138; j <= 147; j++)
                {
                    array2[j - 138] = buffer[j];
                }
                ComItem.SerialNum = funSerialNumberFormate(Encoding.GetEncoding(0).GetString(array2)).Replace("\0", "");
                ComItem.DisplayTimeValue = buffer[148];
                ComItem.KeyToneAllowValue = buffer[149];
                ComItem.AlarmToneAllowValue = buffer[150];
                if (ComItem.ProtocolVersion >= Consts.COM.GSPSeriesPortocolVersion)
                {
                    ComItem.SensorTypeValue = buffer[166];
                }
                ComItem.SensorTempUnitVAL = buffer[151];
                // Limits are signed tenths in two big-endian bytes. Example: bytes 0xFF,0x83 =
                // 65411 → 6541.1 − 6553.6 = −12.5.
                if (buffer[8] * 256 + buffer[9] > 32767)
                {
                    ComItem.UpperLimitTempValue[0] = Consts.Public.TempValueCToF((float)((buffer[8] * 256 + buffer[9]) / 10.0 - 6553.6), ComItem.SensorTempUnitVAL);
                }
                else
                {
                    ComItem.UpperLimitTempValue[0] = Consts.Public.TempValueCToF((float)((buffer[8] * 256 + buffer[9]) / 10.0), ComItem.SensorTempUnitVAL);
                }
                if (buffer[10] * 256 + buffer[11] > 32767)
                {
                    ComItem.LowerLimitTempValue[0] = Consts.Public.TempValueCToF((float)((buffer[10] * 256 + buffer[11]) / 10.0 - 6553.6), ComItem.SensorTempUnitVAL);
                }
                else
                {
                    ComItem.LowerLimitTempValue[0] = Consts.Public.TempValueCToF((float)((buffer[10] * 256 + buffer[11]) / 10.0), ComItem.SensorTempUnitVAL);
                }
                // The correction is one signed byte in tenths: values above 127 wrap, so 251 →
                // 25.1 − 25.6 = −0.5. With unit 19, results past ±10 become 0 and the rest are
                // divided by 0.5. Otherwise the cut-off is ±5.
                if (ComItem.SensorTempUnitVAL == 19)
                {
                    if (buffer[152] > 127)
                    {
                        if (Math.Round(buffer[152] / 10f - 25.6, 1) < -10.0)
                        {
                            ComItem.RegulateTValue = 0f;
                        }
                        else
                        {
                            ComItem.RegulateTValue = (float)Math.Round((buffer[152] / 10f - 25.6) / 0.5, 1);
                        }
                    }
                    else if (Math.Round(buffer[152] / 10f, 1) > 10.0)
                    {
                        ComItem.RegulateTValue = 0f;
                    }
                    else
                    {
                        ComItem.RegulateTValue = (float)Math.Round(buffer[152] / 10f / 0.5, 1);
                    }
                }
                else if (buffer[152] > 127)
                {
                    if (Math.Round(buffer[152] / 10f - 25.6, 1) < -5.0)
                    {
                        ComItem.RegulateTValue = 0f;
                    }
                    else
                    {
                        ComItem.RegulateTValue = (float)Math.Round(buffer[152] / 10f - 25.6, 1);
                    }
                }
                else if (Math.Round(buffer[152] / (float)10, 1) > 5.0)
                {
                    ComItem.RegulateTValue = 0f;
                }
                else
                {
                    ComItem.RegulateTValue = (float)Math.Round(buffer[152] / (float)10, 1);
                }
                if (ComItem.Sensor2AlarmAviable)
                {
                    if (buffer[153] * 256 + buffer[154] > 32767)
                    {
                        ComItem.UpperLimitHumiValue[0] = Consts.Public.TempValueCToF((float)Math.Round((buffer[153] * 256 + buffer[154]) / 10.0 - 6553.6, 1), ComItem.Sensor2HumiUnitVAL);
                    }
                    else
                    {
                        ComItem.UpperLimitHumiValue[0] = Consts.Public.TempValueCToF((float)((buffer[153] * 256 + buffer[154]) / 10.0), ComItem.Sensor2HumiUnitVAL);
                    }
                    if (buffer[155] * 256 + buffer[156] > 32767)
                    {
                        ComItem.LowerLimitHumiValue[0] = Consts.Public.TempValueCToF((float)Math.Round((buffer[155] * 256 + buffer[156]) / 10.0 - 6553.6, 1), ComItem.Sensor2HumiUnitVAL);
                    }
                    else
                    {
                        ComItem.LowerLimitHumiValue[0] = Consts.Public.TempValueCToF((float)((buffer[155] * 256 + buffer[156]) / 10.0), ComItem.Sensor2HumiUnitVAL);
                    }
                    // Humidity correction uses two signed bytes like the limits. Results past ±20
                    // are read as 0.
                    if (buffer[157] * 256 + buffer[158] > 32767)
                    {
                        if (Math.Round((buffer[157] * 256 + buffer[158]) / 10.0 - 6553.6, 1) < -20.0)
                        {
                            ComItem.RegulateHValue = 0f;
                        }
                        else
                        {
                            ComItem.RegulateHValue = (float)Math.Round((buffer[157] * 256 + buffer[158]) / 10.0 - 6553.6, 1);
                        }
                    }
                    else if (Math.Round((buffer[157] * 256 + buffer[158]) / 10.0, 1) > 20.0)
                    {
                        ComItem.RegulateHValue = 0f;
                    }
                    else
                    {
                        ComItem.RegulateHValue = (float)Math.Round((buffer[157] * 256 + buffer[158]) / 10.0, 1);
                    }
                    if (ComItem.SensorTypeValue == 21 && ComItem.SensorTempUnitVAL == 19)
                    {
                        ComItem.RegulateHValue *= 2f;
                    }
                }
                if (ComItem.ProtocolVersion == Consts.COM.GSPSeriesPortocolVersion)
                {
                    ComItem.StroageModelValue = buffer[165];
                    ComItem.IntervalShortenedValue = buffer[167];
                    // Cycle record total is a 4-byte big-endian value in bytes 168 to 171.
                    ComItem.CycelRecordSum = buffer[168] * 65536 * 256 + buffer[169] * 65536 + buffer[170] * 256 + buffer[171];
                    if (buffer[172] * 256 + buffer[173] > 32767)
                    {
                        ComItem.MaxTemValue = (float)Math.Round((buffer[172] * 256 + buffer[173]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.MaxTemValue = (float)((buffer[172] * 256 + buffer[173]) / 10.0);
                    }
                    // The error value is kept as is so the unit conversion does not turn it into a
                    // normal-looking reading.
                    if (ComItem.MaxTemValue != Default.ErrorValueSoftware)
                    {
                        ComItem.MaxTemValue = Consts.Public.TempValueCToF(ComItem.MaxTemValue, ComItem.SensorTempUnitVAL);
                    }
                    if (buffer[174] * 256 + buffer[175] > 32767)
                    {
                        ComItem.MinTemValue = (float)Math.Round((buffer[174] * 256 + buffer[175]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.MinTemValue = (float)((buffer[174] * 256 + buffer[175]) / 10.0);
                    }
                    if (ComItem.MinTemValue != Default.ErrorValueSoftware)
                    {
                        ComItem.MinTemValue = Consts.Public.TempValueCToF(ComItem.MinTemValue, ComItem.SensorTempUnitVAL);
                    }
                    if (buffer[176] * 256 + buffer[177] > 32767)
                    {
                        ComItem.AverageTemValue = (float)Math.Round((buffer[176] * 256 + buffer[177]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.AverageTemValue = (float)((buffer[176] * 256 + buffer[177]) / 10.0);
                    }
                    if (ComItem.AverageTemValue != Default.ErrorValueSoftware)
                    {
                        ComItem.AverageTemValue = Consts.Public.TempValueCToF(ComItem.AverageTemValue, ComItem.SensorTempUnitVAL);
                    }
                    if (buffer[180] * 256 + buffer[181] > 32767)
                    {
                        ComItem.MaxHumiValue = (float)Math.Round((buffer[180] * 256 + buffer[181]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.MaxHumiValue = (float)((buffer[180] * 256 + buffer[181]) / 10.0);
                    }
                    if (buffer[182] * 256 + buffer[183] > 32767)
                    {
                        ComItem.MinHumiValue = (float)Math.Round((buffer[182] * 256 + buffer[183]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.MinHumiValue = (float)((buffer[182] * 256 + buffer[183]) / 10.0);
                    }
                    if (buffer[184] * 256 + buffer[185] > 32767)
                    {
                        ComItem.AverageHumiValue = (float)Math.Round((buffer[184] * 256 + buffer[185]) / 10.0 - 6553.6, 1);
                    }
                    else
                    {
                        ComItem.AverageHumiValue = (float)((buffer[184] * 256 + buffer[185]) / 10.0);
                    }
                    ComItem.DisplayTimeValue = buffer[188];
                    ComItem.AlarmToneInervalValue = buffer[189];
                    ComItem.MaxMinValueType = buffer[190];
                }
                Consts.Public.Sensor1Name = ComItem.Sensor1TempName;
                Consts.Public.Sensor2Name = ComItem.Sensor2HumiName;
                Consts.Public.Sensor1Unit = ComItem.Sensor1TempUnitDesc;
                Consts.Public.Sensor2Unit = ComItem.Sensor2HumiUnitDesc;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private DataTable ParseRecord(List<byte[]> receivedData)
        {
            // Clone copies only the columns, so parsing always starts from an empty table with
            // RecordDT's layout.
            DataTable dataTable = ComItem.RecordDT.Clone();
            try
            {
                DateTime loggerStartTimeValue = ComItem.LoggerStartTimeValue;
                DateTime dateTime = ComItem.LoggerStartTimeValue;
                if (ComItem.ProtocolVersion == Consts.COM.GSPSeriesPortocolVersion && ComItem.CycelRecordSum > ComItem.RecordsNumberActual)
                {
                    // With cyclic storage that has wrapped, rows start from a later time. Example:
                    // total 35000, capacity 16000, interval 60 gives (2 − 1) × 16000 × 60 + 3000 ×
                    // 60 seconds after start.
                    dateTime = ComItem.LoggerStartTimeValue.AddSeconds((ComItem.CycelRecordSum / ComItem.DevicerCapacityMax - 1) * ComItem.DevicerCapacityMax * ComItem.IntervalValue + ComItem.CycelRecordSum % ComItem.DevicerCapacityMax * ComItem.IntervalValue);
                }
                for (int i = 0; i < receivedData.Count; i++)
                {
                    if (ComItem.Sensor2AlarmAviable && ComItem.ProtocolVersion != Consts.COM.GSPSeriesPortocolVersion)
                    {
                        int num = 1;
                        // Each packet starts with one header byte and ends with a checksum byte.
                        // Records are read from offset 1 while a full record still fits before the
                        // checksum.
                        while (num <= receivedData[i].Length - 3)
                        {
                            DataRow dataRow = dataTable.NewRow();
                            float value = 0f;
                            float value2 = 0f;
                            if (receivedData[i][num] * 256 + receivedData[i][num + 1] < 32767)
                            {
                                value = (float)((receivedData[i][num] * 256 + receivedData[i][num + 1]) / 10.0);
                            }
                            else
                            {
                                value = (float)((receivedData[i][num] * 256 + receivedData[i][num + 1]) / 10.0 - 6553.6);
                            }
                            // Readings of 888.8 or 888 are stored as ErrorValueSoftware instead of
                            // being converted.
                            if (value == 888.8f || value == 888f)
                            {
                                dataRow["Value1"] = Default.ErrorValueSoftware;
                            }
                            else
                            {
                                dataRow["Value1"] = Consts.Public.TempValueCToF(value, ComItem.SensorTempUnitVAL);
                            }
                            if (receivedData[i][num + 2] * 256 + receivedData[i][num + 3] < 32767)
                            {
                                value2 = (float)((receivedData[i][num + 2] * 256 + receivedData[i][num + 3]) / 10.0);
                            }
                            else
                            {
                                value2 = (float)((receivedData[i][num + 2] * 256 + receivedData[i][num + 3]) / 10.0 - 6553.6);
                            }
                            if (value2 == 888.8f || value2 == 888f)
                            {
                                dataRow["Value2"] = Default.ErrorValueSoftware;
                            }
                            else if (ComItem.SensorTypeValue == 21)
                            {
                                dataRow["Value2"] = Consts.Public.TempValueCToF(value2, ComItem.SensorTempUnitVAL);
                            }
                            else
                            {
                                dataRow["Value2"] = value2;
                            }
                            // Id continues across packets, so the first row of each later packet
                            // follows on from the last row of the one before.
                            if (dataTable.Rows.Count == 0)
                            {
                                dataRow["Id"] = 1;
                                dataRow["num"] = 1;
                            }
                            else
                            {
                                dataRow["Id"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                                dataRow["num"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                            }
                            if ((int)dataRow["Id"] == 606)
                            {
                                Console.WriteLine("ok");
                            }
                            // Row time is the base time + (Id − 1) × interval. Example: Id 3 at 60
                            // s is 120 s after the base.
                            int num2 = ((int)dataRow["Id"] - 1) * ComItem.IntervalValue;
                            dataRow["Time"] = dateTime.AddSeconds(num2);
                            dataRow["Mark"] = false;
                            dataRow["Pause"] = false;
                            dataRow["Stop"] = false;
                            dataTable.Rows.Add(dataRow);
                            num += recordLength;
                        }
                        continue;
                    }
                    if (ComItem.Sensor2AlarmAviable && ComItem.ProtocolVersion == Consts.COM.GSPSeriesPortocolVersion)
                    {
                        int num3 = 1;
                        while (num3 <= receivedData[i].Length - 3)
                        {
                            DataRow dataRow2 = dataTable.NewRow();
                            float value3 = 0f;
                            float value4 = 0f;
                            if (receivedData[i][num3] * 256 + receivedData[i][num3 + 1] < 32767)
                            {
                                value3 = (float)((receivedData[i][num3] * 256 + receivedData[i][num3 + 1]) / 10.0);
                            }
                            else
                            {
                                value3 = (float)((receivedData[i][num3] * 256 + receivedData[i][num3 + 1]) / 10.0 - 6553.6);
                            }
                            if (value3 == 888.8f)
                            {
                                dataRow2["Value1"] = Default.ErrorValueSoftware;
                            }
                            else
                            {
                                dataRow2["Value1"] = Consts.Public.TempValueCToF(value3, ComItem.SensorTempUnitVAL);
                            }
                            if (receivedData[i][num3 + 2] * 256 + receivedData[i][num3 + 3] < 32767)
                            {
                                value4 = (float)((receivedData[i][num3 + 2] * 256 + receivedData[i][num3 + 3]) / 10.0);
                            }
                            else
                            {
                                value4 = (float)((receivedData[i][num3 + 2] * 256 + receivedData[i][num3 + 3]) / 10.0 - 6553.6);
                            }
                            if (value4 == 888.8f)
                            {
                                dataRow2["Value2"] = Default.ErrorValueSoftware;
                            }
                            else if (ComItem.SensorTypeValue == 21)
                            {
                                dataRow2["Value2"] = Consts.Public.TempValueCToF(value4, ComItem.SensorTempUnitVAL);
                            }
                            else
                            {
                                dataRow2["Value2"] = value4;
                            }
                            if (dataTable.Rows.Count == 0)
                            {
                                dataRow2["Id"] = 1;
                                dataRow2["num"] = 1;
                            }
                            else
                            {
                                dataRow2["Id"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                                dataRow2["num"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                            }
                            int num4 = (int)dataRow2["Id"] - 1;
                            int intervalValue = ComItem.IntervalValue;
                            // In shortened-interval mode each time is built from the previous
                            // row's time. loggerStartTimeValue carries that running time.
                            if (num4 == 0)
                            {
                                dataRow2["Time"] = dateTime;
                                loggerStartTimeValue = dateTime;
                            }
                            else if (ComItem.IntervalShortenedValue == 19)
                            {
                                if (ComItem.IntervalValue > 60)
                                {
                                    bool flag = false;
                                    bool flag2 = false;
                                    if (((float)dataTable.Rows[num4 - 1]["Value1"] >= ComItem.UpperLimitTempValue[0] || (float)dataTable.Rows[num4 - 1]["Value1"] <= ComItem.LowerLimitTempValue[0]) && (float)dataTable.Rows[num4 - 1]["Value1"] != Default.ErrorValueSoftware)
                                    {
                                        flag = true;
                                    }
                                    if (((float)dataTable.Rows[num4 - 1]["Value2"] >= ComItem.UpperLimitHumiValue[0] || (float)dataTable.Rows[num4 - 1]["Value2"] <= ComItem.LowerLimitHumiValue[0]) && (float)dataTable.Rows[num4 - 1]["Value2"] != Default.ErrorValueSoftware)
                                    {
                                        flag2 = true;
                                    }
                                    // If the previous row is outside either alarm limit and is not
                                    // the error value, the next row is 60 s later instead of the
                                    // set interval. This only applies when the interval is over 60
                                    // s.
                                    intervalValue = ((!flag && !flag2) ? ComItem.IntervalValue : 60);
                                }
                                else
                                {
                                    intervalValue = ComItem.IntervalValue;
                                }
                                dataRow2["Time"] = loggerStartTimeValue.AddSeconds(intervalValue);
                                loggerStartTimeValue = loggerStartTimeValue.AddSeconds(intervalValue);
                            }
                            else
                            {
                                int num5 = num4 * intervalValue;
                                dataRow2["Time"] = dateTime.AddSeconds(num5);
                                loggerStartTimeValue = dateTime.AddSeconds(num5);
                            }
                            dataRow2["Mark"] = false;
                            dataRow2["Pause"] = false;
                            dataRow2["Stop"] = false;
                            dataTable.Rows.Add(dataRow2);
                            num3 += recordLength;
                        }
                        continue;
                    }
                    int num6 = 1;
                    while (num6 <= receivedData[i].Length - 3)
                    {
                        DataRow dataRow3 = dataTable.NewRow();
                        float value5 = 0f;
                        if (receivedData[i][num6] * 256 + receivedData[i][num6 + 1] < 32767)
                        {
                            value5 = (float)((receivedData[i][num6] * 256 + receivedData[i][num6 + 1]) / 10.0);
                        }
                        else
                        {
                            value5 = (float)((receivedData[i][num6] * 256 + receivedData[i][num6 + 1]) / 10.0 - 6553.6);
                        }
                        if (value5 == 888.8f || value5 == 888f)
                        {
                            dataRow3["Value1"] = Default.ErrorValueSoftware;
                        }
                        else
                        {
                            dataRow3["Value1"] = Consts.Public.TempValueCToF(value5, ComItem.SensorTempUnitVAL);
                        }
                        if (dataTable.Rows.Count == 0)
                        {
                            dataRow3["Id"] = 1;
                            dataRow3["num"] = 1;
                        }
                        else
                        {
                            dataRow3["Id"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                            dataRow3["num"] = (int)dataTable.Rows[dataTable.Rows.Count - 1]["Id"] + 1;
                        }
                        int num7 = ((int)dataRow3["Id"] - 1) * ComItem.IntervalValue;
                        dataRow3["time"] = dateTime.AddSeconds(num7);
                        dataRow3["Mark"] = false;
                        dataRow3["Pause"] = false;
                        dataRow3["Stop"] = false;
                        dataTable.Rows.Add(dataRow3);
                        num6 += recordLength;
                    }
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                Utils.Message.ShowError("ParseRecord error: " + ex.ToString());
                logger.Debug(Actions.SYSTEM_EVENT, ex.ToString());
                return dataTable;
            }
        }

        private string funSerialNumberFormate(string serial)
        {
            string result = serial;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(Consts.Public.SysConfigPath);
                foreach (XmlElement childNode in xmlDocument.SelectSingleNode("System/hardSerial").ChildNodes)
                {
                    string attribute = childNode.GetAttribute("softwareSerial");
                    string attribute2 = childNode.GetAttribute("hardSerialInitial");
                    // Swaps the first character of the device serial for the software prefix that
                    // the config file maps to it. If anything fails, such as an empty serial or a
                    // missing file, the serial comes back unchanged.
                    if (serial.Substring(0, 1).CompareTo(attribute2) == 0)
                    {
                        result = attribute + serial.Remove(0, 1);
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }
    }
}
