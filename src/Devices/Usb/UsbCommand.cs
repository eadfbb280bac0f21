/*
 * Drives a USB HID data logger through request-and-reply exchanges. Most operations reset shared
 * transfer state with Initval, set CmdType and send a first command. Device_DataReceived then
 * handles each 64-byte reply by storing its payload and, under the same CmdType, sending the next
 * request until enough packets or items have arrived. Completion is shown by setting Flag, failure
 * by Error, and progress by Message and the progress dictionaries. Packet totals for uploads come
 * from uploadPacketNumber, and payloads are read from bytes 11 to 58 of each reply. All operations
 * share CmdType, the counters, the lists and RcItem, so starting one replaces the state of any
 * other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Text;
using LanroVel.Models;
using LanroVel.Consts;
using LanroVel.Services.USB.Hid;

namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// USB Command Operation
    /// </summary>
    public class UsbCommand
    {
        /// <summary>
        /// Device HID Connection
        /// </summary>
        public hid DeviceHID;
        /// <summary>
        /// Device Paranmeter
        /// </summary>
        public USBParameters RcItem;
        /// <summary>
        /// Operation Command Type
        /// </summary>
        public RcCommandType CmdType;
        /// <summary>
        /// Pramameter List for Reiceve
        /// </summary>
        private List<byte[]> _paramlist;
        /// <summary>
        /// DataList List for Reiceve
        /// </summary>
        private List<byte[]> _datalist;
        /// <summary>
        /// Pramameter List for Transmit
        /// </summary>
        private List<byte[]> _setParamsList;
        /// <summary>
        /// Operation status message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Operation Flag
        /// </summary>
        public bool Flag { get; set; }
        /// <summary>
        /// PC client error flag
        /// </summary>
        public bool Error { get; set; }
        /// <summary>
        /// Set Recording Result
        /// </summary>
        public int setParResult { get; set; }
        /// <summary>
        /// Get Parameter Complete Flag
        /// </summary> 
        private bool _readParamResult;
        /// <summary>
        /// Upload Shadow
        /// </summary>
        private bool IsUpLoadShadow;
        /// <summary>
        /// Current Packet Count
        /// </summary>
        private int _upPacketCount;
        /// <summary>
        /// Sum Packet Count
        /// </summary>
        private int _dataPacketSum;
        /// <summary>
        /// Last Packet Length
        /// </summary>
        private int _packetLenLast;
        /// <summary>
        /// packet Length
        /// </summary>
        private int _packetLen = 6;
        /// <summary>
        /// Set Parameter Counter
        /// </summary>
        private int _setParCount = 5;
        /// <summary>
        /// Set Paramter Now
        /// </summary> 
        private int _setParNow;
        /// <summary>
        /// User Cancel Download
        /// </summary>

        public bool cancelDownload = false;
        /// <summary>
        /// Transmission progress
        /// </summary> 
        public Dictionary<string, int> TransmissionProgress { get; set; }
        /// <summary>
        /// Holds the table built from the most recent record upload; it starts as the empty table
        /// from Public.CreateTable and is copied into RcItem.RecordDT when an upload finishes.
        /// </summary>
        private DataTable dt = Consts.Public.CreateTable();
        /// <summary>
        /// Updagrade Fimware Code
        /// </summary>
        private byte[] _binFile;
        /// <summary>
        /// Set Firmware Send Packet Command List
        /// </summary>
        private List<byte[]> _firmwarePkgSendBuffList;
        /// <summary>
        /// Firmware Send Packet Total
        /// </summary>
        private int _firmwarePkgTotal;
        /// <summary>
        /// record Firmware Send Packet Count for the Progress
        /// </summary>
        private int _firmwarePkgSendCount;

        /// <summary>
        /// Update firmware progress
        /// </summary> 
        public Dictionary<string, int> FirmwareUpdateProgress { get; set; }

        /// <summary>
        /// Geographic infos progress
        /// </summary> 
        public Dictionary<string, int> GeographicInfosProgress { get; set; }

        /// <summary>
        /// Shock record progress
        /// </summary> 
        public Dictionary<string, int> ShockRecordProgress { get; set; }

        /// <summary>
        /// Firmware updade user cancel
        /// </summary> 
        public bool cancelFirmwareUpdate = false;

        /// <summary>
        /// Geographic string being assembled from received packets
        /// </summary>
        private string GeographicString = string.Empty;
        #region ==Constructor==
        /// <summary>
        /// Builds the HID wrapper from a default DeviceID; Init then attaches the reply handler and
        /// creates the shared state.
        /// </summary>
        public UsbCommand()
        {
            DeviceHID = new hid(new DeviceID());
            Init();
        }
        /// <summary>
        /// Same as the default constructor but targets the given device.
        /// </summary>
        public UsbCommand(DeviceID device)
        {
            DeviceHID = new hid(device);
            Init();
        }

        void Init()
        {
            // Subscribing here routes every report raised by the hid object into
            // Device_DataReceived, which is where every multi-packet operation advances.
            DeviceHID.DataReceived += new EventHandler<report>(Device_DataReceived);

            // RcItem gets a blank USBParameters so Initval, which reads RcItem before most
            // operations assign their own item, never sees null on first use.
            RcItem = new USBParameters();
            CmdType = RcCommandType.GetParam;

            Flag = false;
            Error = false;

            _paramlist = new List<byte[]>();
            _datalist = new List<byte[]>();
            _setParamsList = new List<byte[]>();

            // Progress dictionaries start with TotalNumber 100; the upload methods replace them
            // with the real totals before sending the first request.
            TransmissionProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
            FirmwareUpdateProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
            GeographicInfosProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
            ShockRecordProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
        }
        #endregion
        #region==Event Handler==
        private void Device_OnDisConnected()
        {
            // A disconnect sets Error as well as Message, unlike the connected case, which only
            // updates Message.
            Message = "disconnected";
            Error = true;
        }
        private void Device_OnConnected()
        {
            Message = "connected";
        }
        /// <summary> 
        /// Handler event for Device DataReceived
        /// </summary>
        /// <param name="sender"> USB device</param>
        /// <param name="e"> report event args<reportBuff></param>
        private void Device_DataReceived(object sender, EventArgs e)
        {
            // The outer catch swallows any exception raised while handling a reply, so a reply
            // that cannot be handled leaves Flag unset and the exchange stops advancing.
            try
            {
                // Replies that arrive while no device is open, or that are not exactly 64 bytes
                // long, are dropped without changing any state.
                if (!hid.deviceOpened)
                {
                    return;
                }
                report arg = (report)e;
                if (arg.reportBuff.Length != 64)
                {
                    return;
                }
                #region GetParam
                if (CmdType == RcCommandType.GetParam)
                {
                    Message = "reading parameters...";
                    // Replies are kept in arrival order, and parsing waits until
                    // DataFactory.readCFGPacketNumber of them are held, because ParseParameter
                    // works on the whole list.
                    _paramlist.Add(arg.reportBuff);
                    _readParamResult = true;
                    if (_paramlist.Count == DataFactory.readCFGPacketNumber)
                    {
                        RcItem = DataFactory.ParseParameter(_paramlist);
                        // An incompatible device leaves Flag false and Error unchanged, so neither
                        // success nor failure is signalled by the flags.
                        if (!RcItem.IsCompatible)
                        {
                            Flag = false;
                            return;
                        }
                        Message = "read parameter succeed";
                        Flag = true;
                    }
                    return;
                }
                #endregion
                #region GetRecord
                else if (CmdType == RcCommandType.GetRecord)
                {
                    Message = "reading record...";
                    _datalist.Add(arg.reportBuff);
                    // _upPacketCount counts replies; one request covers _packetLen records, so the
                    // next request starts at record _upPacketCount * _packetLen. For example,
                    // after 2 replies of 6 records each it asks from record 12.
                    _upPacketCount++;


                    // Setting cancelDownload sends control to the finishing branch, so a cancelled
                    // upload still builds RecordDT from the packets already received and sets
                    // Flag.
                    if (_upPacketCount < _dataPacketSum && !cancelDownload)
                    {
                        // The percentage uses integer division: 2 of 4 packets gives 2*100/4 = 50.
                        Message = "sending record(" + _upPacketCount + "/" + _dataPacketSum + ") (" + (_upPacketCount * 100 / _dataPacketSum) + "%) ";
                        if (!TransmissionProgress.ContainsKey("CurrentNumber"))
                        {
                            TransmissionProgress.Add("CurrentNumber", _upPacketCount * _packetLen);
                        }
                        else
                        {
                            TransmissionProgress["CurrentNumber"] = _upPacketCount * _packetLen;
                        }
                        var recArray = DataFactory.GetListForRecord(_upPacketCount * _packetLen, _packetLen);
                        SendCommand(recArray);
                    }
                    else
                    {
                        // The final progress counts only the records in the last packet: with 20
                        // records at 6 per packet, uploadPacketNumber gives 4 packets and
                        // _packetLenLast 2, so CurrentNumber = 3*6 + 2 = 20.
                        if (!TransmissionProgress.ContainsKey("CurrentNumber"))
                        {
                            TransmissionProgress.Add("CurrentNumber", ((_upPacketCount - 1) * _packetLen + _packetLenLast));
                        }
                        else
                        {
                            TransmissionProgress["CurrentNumber"] = ((_upPacketCount - 1) * _packetLen + _packetLenLast);
                        }
                        // The DataFactory converter depends on IsTracSafeMAX; both are given
                        // RecordsNumberActual, which already includes shadow records when the
                        // upload started with isShadow.
                        if (RcItem.IsTracSafeMAX)
                        {
                            dt = DataFactory.ListToDataTable4CSafeWith8Byte(_datalist, RcItem.RecordsNumberActual, RcItem);
                        }
                        else
                        {
                            dt = DataFactory.ListToDataTable(_datalist, RcItem.RecordsNumberActual, RcItem);
                        }

                        // The table is stored on RcItem before the summary values are derived,
                        // because those steps read RecordDT.
                        RcItem.RecordDT = dt;
                        Message = "data all received!";

                        // Shadow uploads, the listed model and firmware combination, and
                        // IsTracSafePRO devices get their summary from CalculateParameters.
                        // Otherwise, when records exist and DeviceStateValue is at least 7, the
                        // count and the first and last times are read directly from the table's
                        // first and last rows.
                        if (IsUpLoadShadow || (RcItem.FirmwareVersionValue < 13 && RcItem.ModelValue == 12293) || RcItem.IsTracSafePRO)
                        {
                            RcItem.CalculateParameters();
                        }
                        else if (RcItem.RecordsNumberActual > 0 && RcItem.DeviceStateValue >= 7)
                        {
                            RcItem.RecordCount = RcItem.RecordDT.Rows.Count;
                            RcItem.FirstRecordTimeValue = (DateTime)RcItem.RecordDT.Rows[0]["Time"];
                            RcItem.LastRecordTimeValue = (DateTime)RcItem.RecordDT.Rows[RcItem.RecordDT.Rows.Count - 1]["Time"];
                        }

                        // Failures while deriving the elapsed time or the reasonable-time values
                        // are ignored, so MarkRecord is still cleared and Flag still set below.
                        try
                        {
                            // The elapsed span is rounded to whole seconds by Convert.ToInt64
                            // before TimeToString formats it.
                            double second = (RcItem.LastRecordTimeValue - RcItem.FirstRecordTimeValue).TotalSeconds;
                            RcItem.ElapsedTimeDesc = Consts.Public.TimeToString(Convert.ToInt64(second), false);
                            if (RcItem.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && RcItem.FirmwareVersionValue <= 13)
                            {
                                int validTemp;
                                int validHumi;
                                DataFactory.ReasonableTimeValueParse(RcItem, out validTemp, out validHumi);
                                // A negative result from ReasonableTimeValueParse means no value
                                // was found, so the existing RcItem value is kept.
                                if (validTemp >= 0)
                                {
                                    RcItem.ReasonableTimeTempValue = validTemp;
                                }
                                if (validHumi >= 0)
                                {
                                    RcItem.ReasonableTimeHumiValue = validHumi;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // MarkRecord is emptied after every completed upload, whichever summary
                        // path ran.
                        RcItem.MarkRecord.Clear();
                        Flag = true;
                    }
                }
                #endregion
                #region SetParam
                else if (CmdType == RcCommandType.SetParam)
                {
                    Message = "setting parameters...";
                    // _setParNow indexes _setParamsList. SetParameter already sent entry 0, so
                    // each acknowledgement advances to the next entry until _setParCount, which
                    // SetParameter set to the list's length.
                    _setParNow++;
                    if (_setParNow < _setParCount)
                    {
                        SendCommand(_setParamsList[_setParNow]);
                    }
                    else
                    {
                        // After the last parameter packet is acknowledged, the mode changes to
                        // Format before the format command is sent. Replies to that command match
                        // no branch here and change nothing. Flag is set right after sending, not
                        // when the reply arrives.
                        CmdType = RcCommandType.Format;
                        SendCommand(DataFactory.FormatCommand());
                        Message = "setting succeed";
                        Flag = true;
                    }
                }
                #endregion
                #region FirmwareUpdate
                else if (CmdType == RcCommandType.FirmwareUpdate)
                {
                    Message = "update firmware...";
                    System.Console.WriteLine(arg.reportBuff);

                    // CurrentNumber shows the packets acknowledged before this reply; the count
                    // then advances and is compared with the total. With 3 packets, the replies
                    // set CurrentNumber to 0, 1, then 3, and the third sets Flag without sending
                    // more.
                    FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgSendCount;
                    _firmwarePkgSendCount++;

                    if (_firmwarePkgSendCount == _firmwarePkgTotal)
                    {
                        FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgTotal;
                        Flag = true;
                        return;
                    }

                    // Cancelling only stops further packets; Flag stays false.
                    if (cancelFirmwareUpdate)
                    {
                        return;
                    }

                    SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);
                }
                #endregion
                #region GetGeographicInfoRecord
                else if (CmdType == RcCommandType.GetGeographicInfoRecord)
                {
                    Message = "reading GeographicInfoRecord...";
                    _datalist.Add(arg.reportBuff);
                    _upPacketCount++;

                    // GeographicInfos may be null on the item passed in, so it is created here;
                    // entries already present are kept and count toward GeographicInfoCount.
                    if (RcItem.GeographicInfos == null)
                    {
                        RcItem.GeographicInfos = new List<string>();
                    }

                    // One location text can span several packets. GeographicString carries the
                    // payload not yet used between reports. Each full 256-byte slot is taken from
                    // it here, and Initval clears it.
                    if (TryParseGeographicString(arg.reportBuff, ref GeographicString))
                    {
                        // Only the first 256 characters form one location. The text is cut at its
                        // first NUL, trimmed, and stripped of '?', which ASCIIEncoding also puts
                        // in place of bytes above 127. Trace: after six 48-byte packets the buffer
                        // holds 288 characters, one slot is taken and 32 carry over.
                        string slot = GeographicString.Substring(0, 256);
                        RcItem.GeographicInfos.Add(slot.Split('\0')[0].Trim().Replace("?", ""));
                        GeographicString = GeographicString.Substring(256);
                    }

                    // Progress here counts finished locations, not packets, matching the
                    // TotalNumber of GeographicInfoCount set by GetGeographicInfoRecord.
                    if (!GeographicInfosProgress.ContainsKey("CurrentNumber"))
                    {
                        GeographicInfosProgress.Add("CurrentNumber", RcItem.GeographicInfos.Count);
                    }
                    else
                    {
                        GeographicInfosProgress["CurrentNumber"] = RcItem.GeographicInfos.Count;
                    }

                    // Requests continue while packets remain and fewer than GeographicInfoCount
                    // locations are stored; each asks for 48 bytes at byte offset _upPacketCount *
                    // 48.
                    if (_upPacketCount < _dataPacketSum && RcItem.GeographicInfos.Count < RcItem.GeographicInfoCount)
                    {
                        Message = "sending GeographicInfoRecord(" + _upPacketCount + "/" + _dataPacketSum + ") (" + (_upPacketCount * 100 / _dataPacketSum) + "%) ";
                        var recArray = DataFactory.GetListForLocationInfo(_upPacketCount * 48, 48);
                        SendCommand(recArray);
                    }
                    else
                    {
                        Message = "GeographicInfoRecord all received!";
                        Flag = true;
                    }
                }
                #endregion
                #region GetShockRecord
                else if (CmdType == RcCommandType.GetShockRecord)
                {
                    Message = "reading ShockRecord...";
                    _datalist.Add(arg.reportBuff);
                    _upPacketCount++;

                    if (RcItem.ShockList == null)
                    {
                        RcItem.ShockList = new List<Shock>();
                    }

                    // GetShocks is told how many shocks are already stored, so it stops at
                    // ShockCount and leaves out the remaining 4-byte groups of the final packet.
                    RcItem.ShockList.AddRange(GetShocks(arg.reportBuff, RcItem.ShockList.Count, RcItem.ShockCount));

                    if (!ShockRecordProgress.ContainsKey("CurrentNumber"))
                    {
                        ShockRecordProgress.Add("CurrentNumber", RcItem.ShockList.Count);
                    }
                    else
                    {
                        ShockRecordProgress["CurrentNumber"] = RcItem.ShockList.Count;
                    }

                    // Each request covers 12 shocks starting at index _upPacketCount * 12, because
                    // 12 shocks of 4 bytes fill the 48-byte payload.
                    if (_upPacketCount < _dataPacketSum && RcItem.ShockList.Count < RcItem.ShockCount)
                    {
                        Message = "sending ShockRecord(" + _upPacketCount + "/" + _dataPacketSum + ") (" + (_upPacketCount * 100 / _dataPacketSum) + "%) ";
                        var recArray = DataFactory.GetListForShock(_upPacketCount * 12, 12);
                        SendCommand(recArray);
                    }
                    else
                    {
                        Message = "ShockRecord all received!";
                        Flag = true;
                    }
                }
                #endregion
                #region SetGeographicInfo
                else if (CmdType == RcCommandType.SetGeographicInfo)
                {
                    Message = "setting GeographicInfo...";
                    // Uses the same acknowledgement stepping as SetParam, but completion sends no
                    // format command and CmdType stays unchanged.
                    _setParNow++;
                    if (_setParNow < _setParCount)
                    {
                        SendCommand(_setParamsList[_setParNow]);
                    }
                    else
                    {
                        Message = "setting succeed";
                        Flag = true;
                    }
                }
                #endregion
                #region ReadCompleteFlag
                else if (CmdType == RcCommandType.ReadCompleteFlag)
                {
                    // Only byte 26 of the reply is read: 1 sets ReadDataCompleted and any other
                    // value clears it. This branch never sets Flag.
                    RcItem.ReadDataCompleted = arg.reportBuff[26] == 1;

                }
                #endregion
                #region Start
                else if (CmdType == RcCommandType.SetStart)
                {
                    // Byte 11 equal to 1 marks the start as accepted; any other value sets Error
                    // instead of Flag.
                    if (arg.reportBuff[11] == 1)
                    {
                        Flag = true;
                    }
                    else
                    {
                        Error=true;
                    } 
                }
                #endregion
                #region SerialNumber 
                else if (CmdType == RcCommandType.GetSerialNumber)
                {
                    // The whole reply is passed to ParseSerialNumber, and Flag is set once it
                    // returns without throwing.
                    SerialNumber=DataFactory.ParseSerialNumber(arg.reportBuff);
                    Flag=true;
                }
                #endregion
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #region==Connect Method==
        public bool GetConnection()
        {
            // CheckDevicePresent results 0 and 1 both count as connected and differ only in
            // Message; any other result fails.
            int result = DeviceHID.CheckDevicePresent();
            if (result == 0)
            {
                Message = "is connected";
                return true;
            }
            else if (result == 1)
            {
                Message = "connect succeed";
                return true;
            }
            else
            {
                Message = "connect faild";
                return false;
            }
        }
        #endregion
        #region==Parameter Method==
        public void GetParameter()
        {
            // Initval runs first so _paramlist is empty and the GetParam branch counts replies
            // from zero.
            Initval();
            CmdType = RcCommandType.GetParam;
            _readParamResult = false;

            // The other operations also treat a CheckDevicePresent result above 1 as disconnected.
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            // Every request in the parameter list is sent with an 80 ms sleep after each one,
            // which blocks the calling thread; the GetParam branch gathers the replies as they
            // arrive.
            foreach (var item in DataFactory.GetListForParameter())
            {
                SendCommand(item);
                System.Threading.Thread.Sleep(80);
            }
        }

        /// <summary>
        /// Filled by the GetSerialNumber branch of Device_DataReceived and reset to empty before
        /// each request.
        /// </summary>
        public string SerialNumber="";
        public void GetSerialNumber()
        {
            // This operation skips Initval and resets only Flag and SerialNumber; a missing device
            // sets Message but not Error.
            Flag=false;
            SerialNumber = "";
            CmdType = RcCommandType.GetSerialNumber;

            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                return;
            }
            var reqArray = DataFactory.GetSerialNumberCommand();
            SendCommand(reqArray);
        }
        #endregion
        #region==GetRecord Method==
        /// <summary> 
        /// Get All Records From USB
        /// </summary> 
        /// <param name="item">Get current device item<USBParameters></param>
        /// <param name="isShadow">if Upload Shadow</param>
        public void GetRecord(USBParameters item, bool isShadow)
        {
            // Initval runs before RcItem is replaced, so the set-parameter count it computes comes
            // from the previous item; GetRecord does not use that count.
            Initval();
            CmdType = RcCommandType.GetRecord;
            IsUpLoadShadow = isShadow;
            RcItem = item;
            // Null and disconnected checks happen after Initval and CmdType are set, so a failed
            // start still leaves the state reset.
            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
                return;
            }
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            if (RcItem.RecordsNumberActual > 0)
            {
                // The first request, for records 0 to 5, is built before uploadPacketNumber runs.
                // For shadow uploads, uploadPacketNumber adds ShadowNumber to
                // RcItem.RecordsNumberActual, so the TotalNumber set next already includes the
                // shadow records.
                var reqArray = DataFactory.GetListForRecord(0, _packetLen);
                if (RcItem.RecordsNumberActual > 0)
                {
                    uploadPacketNumber(IsUpLoadShadow);
                }
                TransmissionProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", RcItem.RecordsNumberActual } };
                SendCommand(reqArray);
            }
            else
            {
                Message = "no record";
                Error = true;
            }
        }
        #endregion
        #region==SetTarameter Method==
        public void SetParameter(USBParameters item)
        {
            // Presence is checked before Initval, so an absent device returns here without
            // changing Message, Error or any transfer state.
            var result = DeviceHID.CheckDevicePresent();
            if (result != 0 && result != 1)
            {
                return;
            }
            Initval();
            CmdType = RcCommandType.SetParam;
            RcItem = item;
            // GetListForSet returns the packets and a result code. Sending starts only with code 0
            // and a non-null list; otherwise setParResult keeps the code and nothing is sent.
            var parameterReport = DataFactory.GetListForSet(RcItem);
            _setParamsList = parameterReport.Item1;
            setParResult = parameterReport.Item2;
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            if (setParResult == 0 && _setParamsList != null)
            {
                // The packet count replaces the value Initval set, so the SetParam branch goes to
                // the format step right after the last packet.
                _setParCount = _setParamsList.Count;
                SendCommand(_setParamsList[_setParNow]);
            }
        }
        #endregion
        #region ==StopDeviceWork Method==
        public void StopDeviceWork(USBParameters item)
        {
            // The stop command is sent only while DeviceStateValue is 7. Flag is set straight
            // after sending, without Initval or a CmdType change, so no reply is waited for.
            if (item.DeviceStateValue == 7)
            {
                if (DeviceHID.CheckDevicePresent() > 1)
                {
                    Message = "disconnect";
                    Error = true;
                    return;
                }
                SendCommand(DataFactory.StopCommand());
                Flag = true;
            }
            else
            {
                Error = true;
                Message = "disable Stop";
            }
        } 
        #endregion
        #region SetStart Method
        public void SetStart(USBParameters item)
        {
            // After the presence check and reset, the SetStart branch of the reply handler decides
            // Flag or Error from byte 11 of the reply.
            var result = DeviceHID.CheckDevicePresent();
            if (result != 0 && result != 1)
            {
                return;
            }
            Initval();
            CmdType = RcCommandType.SetStart;
            RcItem = item;
            var data= DataFactory.SetStartCommand();
            SendCommand(data);


        }
        #endregion
        #region==Fimware Update Method==
        /// <summary>
        /// Fimware Update
        /// </summary>
        /// <param name="item">Device Parameter</param>
        /// <param name="binFile">Device BIN-file</param>
        public void FirmwareUpdate(USBParameters item, byte[] binFile)
        {
            Initval();
            CmdType = RcCommandType.FirmwareUpdate;
            RcItem = item;
            // The item and file are stored before validation, so an early return still leaves them
            // on the instance.
            _binFile = binFile;

            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
                return;
            }
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            // _firmwarePkgSendCount is 0 after Initval, so packet 0 goes out here and each reply
            // sends the next one until _firmwarePkgTotal is reached.
            if (_binFile.Length > 0)
            {
                _firmwarePkgSendBuffList = DataFactory.GetListForFirmware(binFile);
                _firmwarePkgTotal = _firmwarePkgSendBuffList.Count;
                FirmwareUpdateProgress = new Dictionary<string, int>() { { "CurrentNumber", _firmwarePkgSendCount }, { "TotalNumber", _firmwarePkgTotal } };
                SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);
            }
            else
            {
                Message = "no record";
                Error = true;
            }
        }
        #endregion
        #region==GetGeographicInfoRecord Method==
        /// <summary> 
        /// Get All Geographic Info Records From USB
        /// </summary> 
        /// <param name="item">Get current device item<USBParameters></param>
        public void GetGeographicInfoRecord(USBParameters item)
        {
            Initval();
            CmdType = RcCommandType.GetGeographicInfoRecord;
            RcItem = item;
            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
                return;
            }
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            if (RcItem.GeographicInfoCount > 0)
            {
                // Each location takes 256 bytes and each request returns 48. For example,
                // GeographicInfoCount 2 gives 512 bytes, which is 11 packets with 32 bytes in the
                // last.
                uploadPacketNumber(RcItem.GeographicInfoCount * 256, 48);
                var reqArray = DataFactory.GetListForLocationInfo(0, 48);
                // TotalNumber counts locations, because the reply handler reports finished
                // locations rather than packets.
                GeographicInfosProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", RcItem.GeographicInfoCount } };
                SendCommand(reqArray);
            }
            else
            {
                Message = "no record";
                Error = true;
            }
        }
        #endregion
        #region==GetShockRecord Method==
        /// <summary> 
        /// Get All Shock Records From USB
        /// </summary> 
        /// <param name="item">Get current device item<USBParameters></param>
        public void GetShockRecord(USBParameters item)
        {
            Initval();
            CmdType = RcCommandType.GetShockRecord;
            RcItem = item;
            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
                return;
            }
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            if (RcItem.ShockCount > 0)
            {
                // Shocks are counted per item, 12 to a packet. For example, ShockCount 30 gives 3
                // packets with 6 shocks in the last.
                uploadPacketNumber(RcItem.ShockCount, 12);
                var reqArray = DataFactory.GetListForShock(0, 12);
                ShockRecordProgress = new Dictionary<string, int>() { { "CurrentNumber", 0 }, { "TotalNumber", RcItem.ShockCount } };
                SendCommand(reqArray);
            }
            else
            {
                Message = "no record";
                Error = true;
            }
        }
        #endregion
        #region==SetGeographicInfo Method==
        public void SetGeographicInfo(USBParameters item, string locationInfo)
        {
            // As in SetParameter, an absent device returns before any reset, Message or Error
            // change.
            var result = DeviceHID.CheckDevicePresent();
            if (result != 0 && result != 1)
            {
                return;
            }
            Initval();
            CmdType = RcCommandType.SetGeographicInfo;
            RcItem = item;
            // The packets come from GetListForSetGeographicInfo, given the byte size of all slots
            // (GeographicInfoCount * 256) and the text.
            _setParamsList = DataFactory.GetListForSetGeographicInfo(item.GeographicInfoCount * 256, locationInfo);
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }
            if (_setParamsList != null)
            {
                // The list length replaces Initval's count, so the SetGeographicInfo branch sets
                // Flag after the last packet is acknowledged.
                _setParCount = _setParamsList.Count;
                SendCommand(_setParamsList[_setParNow]);
            }
        }
        #endregion
        #region==ReadCompleteFlag Method==
        public void ReadCompleteFlag(USBParameters item)
        {
            var result = DeviceHID.CheckDevicePresent();
            if (result != 0 && result != 1)
            {
                return;
            }
            Initval();
            CmdType = RcCommandType.ReadCompleteFlag;
            RcItem = item;
            // Only the second command of the parameter request list is sent, so the list must hold
            // at least two entries; the ReadCompleteFlag branch reads byte 26 of the reply.
            var listForParameter = DataFactory.GetListForParameter();
            if (listForParameter != null)
            {
                SendCommand(listForParameter[1]);
            }
        }
        #endregion

        #region==SendCommand Methd==
        /// <summary>
        /// Send instructions for Reiceve Devcie Data
        /// </summary> 
        /// <param name="b">Send command buff</param>
        void SendCommand(byte[] b)
        {
            // Each command goes out as a report with ID 0 that wraps the given bytes. Replies come
            // back through the DataReceived event, not as a return value.
            report write = new report(0, b);
            DeviceHID.Write(write, T._("读取数据"));
        }
        #endregion
        #region==Initval Parameter Method==
        /// <summary>
        /// Reset transfer state before a new operation
        /// </summary>
        void Initval()
        {
            // Resets the counters, lists and flags that the reply branches share; _packetLen goes
            // back to 6 records per request.
            _upPacketCount = 0;
            _packetLen = 6;
            _dataPacketSum = 0;
            _packetLenLast = 0;
            // _setParCount is first chosen from RcItem's protocol version and device-name support,
            // then set to 8 after isJalnoDorProduct is called. SetParameter and SetGeographicInfo
            // replace it with their list length before sending.
            if (RcItem.ProtocolVersion >= 22)
            {
                _setParCount = 6;
            }
            else
            {
                _setParCount = 5;
            }
            if (RcItem.DeviceNameSetAvailable)
            {
                _setParCount = 7;
            }
            RcItem.isJalnoDorProduct();
            _setParCount = 8;
            _setParNow = 0;

            Flag = false;
            Error = false;
            // The lists are cleared in place rather than replaced; the null checks cover lists
            // that were never created or were set to null earlier.
            _paramlist.Clear();
            _datalist.Clear();
            if (_setParamsList != null)
            {
                _setParamsList.Clear();
            }
            _binFile = null;
            _firmwarePkgTotal = 0;
            _firmwarePkgSendCount = 0;
            if (_firmwarePkgSendBuffList != null)
            {
                _firmwarePkgSendBuffList.Clear();
            }

            // Cancel requests and any leftover location text are cleared, so they do not carry
            // into the next operation.
            cancelFirmwareUpdate = false;
            cancelDownload = false;
            GeographicString = string.Empty;
        }
        #endregion
        #region==UpLoadPacket Method==
        /// <summary>
        /// With Model false the packet count covers RecordsNumberActual. With Model true it covers
        /// actual plus shadow records and writes that sum back into RcItem.RecordsNumberActual, so
        /// the converters and progress use the larger count. Example: 20 records plus 3 shadow at 6
        /// per packet gives 23, so 4 packets with 5 in the last.
        /// </summary>
        private void uploadPacketNumber(bool Model)
        {
            if (!Model)
            {
                if (RcItem.RecordsNumberActual % _packetLen == 0)
                {
                    _dataPacketSum = RcItem.RecordsNumberActual / _packetLen;
                    _packetLenLast = _packetLen;
                }
                else
                {
                    _dataPacketSum = RcItem.RecordsNumberActual / _packetLen + 1;
                    _packetLenLast = RcItem.RecordsNumberActual % _packetLen;
                }
            }
            else
            {
                if ((RcItem.RecordsNumberActual + RcItem.ShadowNumber) % _packetLen == 0)
                {
                    _dataPacketSum = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) / _packetLen;
                    _packetLenLast = _packetLen;
                }
                else
                {
                    _dataPacketSum = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) / _packetLen + 1;
                    _packetLenLast = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) % _packetLen;
                }
                RcItem.RecordsNumberActual = (RcItem.RecordsNumberActual + RcItem.ShadowNumber);
            }
        }

        /// <summary>
        /// Divides recordCount by pkgDataCount, rounding up; _packetLenLast is the last packet's
        /// share and equals pkgDataCount when the division is exact. Example: 24 and 12 give 2
        /// packets with 12 in the last.
        /// </summary>
        private void uploadPacketNumber(int recordCount, int pkgDataCount)
        {
            if (recordCount % pkgDataCount == 0)
            {
                _dataPacketSum = recordCount / pkgDataCount;
                _packetLenLast = pkgDataCount;
            }
            else
            {
                _dataPacketSum = recordCount / pkgDataCount + 1;
                _packetLenLast = recordCount % pkgDataCount;
            }
        }
        #endregion

        #region==HID API Wrapper Method==
        /// <summary>
        /// These forward directly to the hid object; after CloseDevice disposes it, nothing in this
        /// class creates a new DeviceHID.
        /// </summary>
        public int MonitorInsertOrOut()
        {
            return this.DeviceHID.MonitorDevice();
        }
        public int GetDeviceCount()
        {
            return this.DeviceHID.GetDeviceCount();
        }
        public void CloseDevice()
        {
            this.DeviceHID.Dispose();
        }
        #endregion

        #region==GetMarkString==
        /// <summary>
        /// Get Logging Mark String
        /// </summary>
        /// <param name="item">Download item</param>
        /// <returns>Logging Mark String List</returns>
        private List<string> GetMarkString(USBParameters item)
        {
            // MarkCountAvailable is reset and then recounted as the marks at or after the Time of
            // RecordDT's first row, so RecordDT needs at least one row whenever marks exist.
            item.MarkCountAvailable = 0;
            List<string> stringsRemark = new List<string>();
            for (int i = 0; i < item.MarkRecordList.Count; i++)
            {
                StringBuilder markStr = new StringBuilder();
                string strMarkAppend = string.Empty;
                string temp = string.Empty;
                string hum = string.Empty;
                // Each line is the 1-based index, a colon, the formatted time and a space,
                // followed by the temperature and humidity texts joined by a space and trimmed, so
                // a missing humidity leaves no trailing space.
                markStr.Append((i + 1) + ":");
                string time = Convert.ToDateTime(item.MarkRecordList[i].Time).ToString(Default.DateTimeFormat);
                markStr.Append(time + " ");
                //温度
                if (item.MarkRecordList[i].Pause.ToString() == "1")
                {
                    // A pause value of 1 takes precedence over any temperature. The Temp values
                    // checked next are shown as the labels chosen here instead of a reading with
                    // Public.Sensor1Unit.
                    temp = T._("暂停");
                }
                else if (item.MarkRecordList[i].Temp == -1010.0F)
                {
                    temp = T._("USB");
                }
                else if (item.MarkRecordList[i].Temp == -1000.0F)
                {
                    temp = T._("NC");
                }
                else if (item.MarkRecordList[i].Temp == -1110.0F)
                {
                    temp = T._("低电压");
                }
                else
                {
                    temp = item.MarkRecordList[i].Temp.ToString() + Public.Sensor1Unit;
                }
                //湿度
                if (item.Sensor2AlarmAviable)
                {
                    // Humidity text is built only when Sensor2AlarmAviable is true. It uses the
                    // same special values as temperature but has no pause case, and otherwise
                    // appends Public.Sensor2Unit.
                    if (item.MarkRecordList[i].Hum == -1010.0F)
                    {
                        hum = T._("USB");
                    }
                    else if (item.MarkRecordList[i].Hum == -1000.0F)
                    {
                        hum = T._("NC");
                    }
                    else if (item.MarkRecordList[i].Hum == -1110.0F)
                    {
                        hum = T._("低电压");
                    }
                    else
                    {
                        hum = item.MarkRecordList[i].Hum.ToString() + Public.Sensor2Unit;
                    }
                }
                //拼接
                strMarkAppend =  (temp + " " + hum).Trim();
                markStr.Append(strMarkAppend);
                stringsRemark.Add(markStr.ToString());
                // Marks are counted as available only if they fall at or after the first record's
                // time; earlier marks still get a line in the returned list.
                if (Convert.ToDateTime(item.MarkRecordList[i].Time) >= Convert.ToDateTime(item.RecordDT.Rows[0]["Time"]))
                {
                    item.MarkCountAvailable++;
                }
            }
            return stringsRemark;
        }
        #endregion
        #region==GetGeographicString Method==
        private List<string> GetGeographicString(List<byte[]> buffList, int count)
        {
            List<string> geographics = new List<string>();
            try
            {
                string geographic = "";
                ASCIIEncoding encoder = new ASCIIEncoding();
                for (int i = 0; i < buffList.Count; i++)
                {
                    // Unlike TryParseGeographicString, this trims each 48-byte payload and strips
                    // '?' before appending. A location ends either at 256 characters or when the
                    // accumulated text ends in NUL.
                    byte[] currArray = buffList[i].ToList().Skip(11).Take(48).ToArray();
                    geographic = geographic + encoder.GetString(currArray).Trim().Replace("?", "");
                    if (geographic.Length >= 256 || geographic.EndsWith("\0"))
                    {
                        // count caps the stored locations; the loop stops at the first completed
                        // location found once the cap is reached.
                        if (geographics.Count >= count)
                        {
                            break;
                        }
                        geographics.Add(geographic.Replace("\0", ""));
                        geographic = "";
                    }
                }
            }
            catch (Exception)
            {
            }
            // Because of the empty catch, an exception returns whatever locations were collected
            // before it.
            return geographics;
        }

        /// <summary>
        /// This appends one packet's payload to geographic and returns true once a full 256-byte
        /// slot is held. The caller must remove that slot after using it.
        /// </summary>
        private bool TryParseGeographicString(byte[] buff, ref string geographic)
        {
            // Appends bytes 11 to 58 as ASCII without trimming, so slot boundaries stay at exact
            // 256-character offsets in the carried text.
            ASCIIEncoding encoder = new ASCIIEncoding();
            byte[] currArray = buff.ToList().Skip(11).Take(48).ToArray();
            geographic = geographic + encoder.GetString(currArray);

            if (geographic.Length >= 256)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region==GetShocks Method==
        private List<Shock> GetShocks(List<byte[]> buffList, int count)
        {
            List<Shock> shocks = new List<Shock>();
            try
            {
                for (int i = 0; i < buffList.Count; i++)
                {
                    if (shocks.Count >= count)
                    {
                        break;
                    }
                    // Each 4-byte group holds a big-endian ID and a big-endian value in tenths.
                    // For example, bytes 01 02 00 7B give ID 258 and value 12.3.
                    byte[] currArray = buffList[i].ToList().Skip(11).Take(48).ToArray();
                    for (int j = 0; j < currArray.Length; j += 4)
                    {
                        if (shocks.Count >= count)
                        {
                            break;
                        }
                        Shock shock = new Shock();
                        shock.ID = currArray[j] * 256 + currArray[j + 1];
                        shock.Value = (currArray[j + 2] * 256 + currArray[j + 3]) / 10F;
                        shocks.Add(shock);
                    }
                }
            }
            catch (Exception)
            {
            }
            return shocks;
        }

        private List<Shock> GetShocks(byte[] buff, int currCount, int totalCount)
        {
            List<Shock> shocks = new List<Shock>();
            try
            {
                // Uses the same 4-byte decoding as the list version. The loop stops once currCount
                // plus the shocks decoded here reach totalCount; with 28 stored and 30 expected,
                // only 2 of the 12 groups are returned.
                byte[] currArray = buff.ToList().Skip(11).Take(48).ToArray();
                for (int j = 0; j < currArray.Length; j += 4)
                {
                    if (shocks.Count + currCount >= totalCount)
                    {
                        break;
                    }
                    Shock shock = new Shock();
                    shock.ID = currArray[j] * 256 + currArray[j + 1];
                    shock.Value = (currArray[j + 2] * 256 + currArray[j + 3]) / 10F;
                    shocks.Add(shock);
                }
            }
            catch (Exception)
            {
            }
            return shocks;
        }
        #endregion
    }
}
