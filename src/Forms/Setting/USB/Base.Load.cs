/*
 * Fills a settings panel with one USB device's parameters and keeps dependent controls consistent
 * as the user edits them. The constructor wires control events and sets the two calibration
 * ranges. LoadParameters stores the USBParameters in the Parameters field and fills every list
 * from its collections. It then copies the device's current values into the controls, enabling
 * each one only where the matching "Available" flag allows it. The probe-mode and interval
 * handlers read the Parameters field, so their results depend on LoadParameters having assigned it
 * first. Most lists are appended to rather than cleared, so each later call adds their items
 * again.
 */
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NLog;
using LanroVel.Controls;

namespace LanroVel.Forms.Setting.USB
{
    /// <summary>
    /// 外设的基础参数面板
    /// </summary>
    public partial class Base : Form
    {
        /// <summary>
        /// Builds the designer controls, subscribes every handler and sets the calibration limits.
        /// It does not load any device data; LoadParameters must be called for that.
        /// </summary>
        public Base()
        {
            InitializeComponent();
            // A Form must have TopLevel set to false before WinForms lets it be added as a child
            // of another control, which lets this panel be embedded in a host container.
            this.TopLevel = false;

            this.intervalHMS1.SelectedChanged += new System.EventHandler(this.IntervalHMS1_SelectedChanged);
            // DoubleBuffered is a protected property, so it is set through reflection. Double
            // buffering cuts flicker when the many controls in the alarm table are enabled,
            // disabled or redrawn together.
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tlpAlarm, true, null);

            this.lcbxTempUnit.SelectedIndexChanged += new System.EventHandler(this.lcbxTempUnit_SelectedIndexChanged);
            this.lcbxTimeZone.SelectedIndexChanged += new System.EventHandler(this.lcbxTimeZone_SelectedIndexChanged);
            this.lcbxStartMode.SelectedIndexChanged += new System.EventHandler(this.lcbxStartMode_SelectedIndexChanged);
            this.lcbxProbeMode.SelectedIndexChanged += new System.EventHandler(this.LcbxProbeMode_SelectedIndexChanged);
            this.rbtnInterval.CheckedChanged += new System.EventHandler(this.rbtnInterval_CheckedChanged);
            this.intervalHMS1.Leave += new System.EventHandler(this.IntervalHMS1_Leave);
            // All seven alarm value text boxes share one KeyPress filter, so any change to allowed
            // keystrokes applies to temperature and humidity limits alike.
            this.txtTempAlarmValueH3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtHumiAlarmValueH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtHumiAlarmValueL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);

            this.btnExport.Click += new System.EventHandler(this.exportClick);
            this.button1.Click += new System.EventHandler(this.inputClick);

            this.cbxCycle.SelectedIndexChanged += new System.EventHandler(this.cycleSelectedValueChanged);
            this.chkHumiAlarmH1.CheckedChanged += new System.EventHandler(this.humiAlarmH1CheckedChanged);
            this.chkHumiAlarmL1.CheckedChanged += new System.EventHandler(this.humiAlarmL1CheckedChanged);
            this.chkPassword.CheckedChanged += new System.EventHandler(this.passwordCheckedChanged);
            this.chkTempAlarmH1.CheckedChanged += new System.EventHandler(this.tempAlarmH1CheckedChanged);
            this.chkTempAlarmH2.CheckedChanged += new System.EventHandler(this.tempAlarmH2CheckedChanged);
            this.chkTempAlarmH3.CheckedChanged += new System.EventHandler(this.tempAlarmH3CheckedChanged);
            this.chkTempAlarmL1.CheckedChanged += new System.EventHandler(this.tempAlarmL1CheckedChanged);
            this.chkTempAlarmL2.CheckedChanged += new System.EventHandler(this.tempAlarmL2CheckedChanged);
            this.panel1.SizeChanged += new System.EventHandler(this.panel1SizeChanged);
            this.rdbMultipleAlarm.CheckedChanged += new System.EventHandler(this.multipleAlarmCheckedChanged);
            this.rdbNoAlarm.CheckedChanged += new System.EventHandler(this.noAlarmCheckedChanged);
            this.rdbSinglAlarm.CheckedChanged += new System.EventHandler(this.singlAlarmCheckedChanged);
            this.txtTravelDesc.Click += new System.EventHandler(this.travelDescClick);
            this.txtTravelDesc.Leave += new System.EventHandler(this.travelDescLeave);
            this.txtTravelDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.travelDescKeyPress);
            this.lcbxAlarmTone.SelectedIndexChanged += new System.EventHandler(this.LcbxAlarmTone_SelectedIndexChanged);

            // Sensor 1 calibration is limited to -5..5 in steps of 0.1. Sensor 2 is limited to
            // -20..20 in whole steps. Values from the device are assigned later in LoadParameters.
            this.ludRegulateSensor1.CalibrationRangMax = 5;
            this.ludRegulateSensor1.CalibrationRangMin = -5;
            this.ludRegulateSensor1.CalibrationIncrement = 0.1M;
            this.ludRegulateSensor2.CalibrationRangMax = 20;
            this.ludRegulateSensor2.CalibrationRangMin = -20;
            this.ludRegulateSensor2.CalibrationIncrement = 1;
        }

        /// <summary>
        /// Only acts for the EU4C_LARGE_1P model. Selected index 1 counts as the external probe,
        /// and any other index, including -1 for no selection, counts as not external. Switching
        /// away from external clears both humidity alarm checkboxes. Every control in alarm table
        /// rows 7 and 8 is then enabled or disabled to match. Other models are left unchanged by
        /// this handler.
        /// </summary>
        private void LcbxProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                var isExternal = lcbxProbeMode.SelectedIndex == 1;
                if (!isExternal)
                {
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmL1.Checked = false;
                }

                foreach (Control c in tlpAlarm.Controls)
                {
                    var row = tlpAlarm.GetRow(c);

                    // Rows are found by position in tlpAlarm, so moving controls between rows in
                    // the designer changes which ones this toggles.
                    if (row == 7 || row == 8)
                    {
                        // The chained assignment sets ludRegulateSensor2.Enabled first and then
                        // the row control. It repeats for each matching control, so
                        // ludRegulateSensor2 is left untouched only when rows 7 and 8 are empty.
                        c.Enabled = ludRegulateSensor2.Enabled = isExternal;
                    }

                }
            }
        }

        /// <summary>
        /// The tone interval is usable only when a tone other than the first list entry is chosen
        /// and the device reports the interval as available. A SelectedIndex of -1 also passes the
        /// "!= 0" test. LoadParameters applies the same rule when it first fills these lists.
        /// </summary>
        private void LcbxAlarmTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lcbxAlarmTone.SelectedIndex != 0 && Parameters.AlarmToneInervalAvailable)
            {
                lcbxAlarmToneInterval.Enabled = true;
            }
            else
            {
                lcbxAlarmToneInterval.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the total recording span as interval × (DevicerCapacityMax − 1), and the result is
        /// formatted by Public.TimeToString. For example, an interval value of 60 with a capacity
        /// of 1001 gives 60 × 1000 = 60000. Because intervalV is a long, the product is computed in
        /// 64 bits. A capacity of 0 yields a negative span.
        /// </summary>
        private void IntervalHMS1_SelectedChanged(object sender, EventArgs e)
        {
            long intervalV = this.intervalHMS1.Value;
            long cycleCapacity = Parameters.DevicerCapacityMax - 1;
            long allTime = intervalV * cycleCapacity;
            lbCycel.Text = Public.TimeToString(allTime, false);
        }

        private void init()
        {
            lbAlarmValue.Text = Public.Sensor1Name;
        }

        public event Action<USBParameters, Int32> EShowSetParameters;

        int provisionalInterval;
        int provisionalCapacity;

        /// <summary>
        /// Read by no code in this file.
        /// </summary>
        bool allowRefreshStartTime;

        /// <summary>
        /// Reset to 0 at the start of every LoadParameters call.
        /// </summary>
        int loadMode = 0;

        /// <summary>
        /// Held in UTC. It is the device's stored timing start when the start mode is 2, and the
        /// moment of loading otherwise.
        /// </summary>
        DateTime initialTimingStart;

        bool sUser;
        bool formLoadComplete;
        /// <summary>
        /// Becomes true only after LoadParameters gets through the alarm section. It stays false
        /// when loading stops early because the device is in the production-test state.
        /// </summary>
        bool loadFinish;

        /// <summary>
        /// Starts as an empty USBParameters so handlers that fire before loading read its defaults;
        /// LoadParameters replaces it with the caller's instance.
        /// </summary>
        public USBParameters Parameters = new USBParameters();

        /// <summary>
        /// Loading runs in three phases: list filling, an early exit for the production-test state,
        /// and copying values. Lists are filled before values are applied, so most selections are
        /// made after their items exist. The alarm section runs only for alarm modes 1 and 2.
        /// Availability flags are applied last for the sound, shortened-interval, display-time and
        /// light lists.
        /// </summary>
        public void LoadParameters(USBParameters p)
        {
            Parameters = p;

            // Sets txtDeviceName now. It is set again further down depending on
            // DeviceNameSetAvailable.
            this.loadMode = 0;


            txtDeviceName.Text = p.DeviceName;
            // Probe choices come from the device; their order decides which index the probe-mode
            // handler treats as external (index 1).
            for (int i = 0; i < p.SensorTypeTempCollection.Count; i++)
            {
                this.lcbxProbeMode.AddItem(p.SensorTypeTempCollection[i]);
            }
            this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
            this.lcbxProbeMode.Enabled = p.SensorSetAvailable;

            // Item order differs between lists: this list and lcbxTemporaryPdf put "允许" first,
            // while lcbxRepeatedly and lcbxIllumination put "禁止" first. The same index therefore
            // means opposite settings across these lists.
            this.lcbxAllowCycle.AddItem(T.@_("允许"));
            this.lcbxAllowCycle.AddItem(T.@_("禁止"));

            lcbxLanguage.Enabled = p.PdfLanguageAvailable;
            for (int i = 0; i < p.PdfLanguageCollection.Count; i++)
            {
                this.lcbxLanguage.AddItem(p.PdfLanguageCollection[i]);
            }

            lcbxRepeatedly.AddItem(T.@_("禁止"));
            lcbxRepeatedly.AddItem(T.@_("允许"));

            lcbxIllumination.AddItem(T.@_("禁止"));
            lcbxIllumination.AddItem(T.@_("允许"));

            for (int i = 0; i < p.TimeZoneCollection.Count; i++)
            {
                this.lcbxTimeZone.AddItem(p.TimeZoneCollection[i]);
            }

            lcbxTemporaryPdf.AddItem(T.@_("允许"));
            lcbxTemporaryPdf.AddItem(T.@_("禁止"));

            for (int i = 0; i < p.StartModelCollection.Count; i++)
            {
                this.lcbxStartMode.AddItem(p.StartModelCollection[i]);
            }

            // The software-stop box is locked and pre-checked, and the device's own value
            // overwrites Checked further down once loading reaches that step.
            chkStopBySoftware.Enabled = false;
            chkStopBySoftware.Checked = true;
            for (int i = 0; i < p.PauseAllowCollection.Count; i++)
            {
                this.lcbxPauseAllow.AddItem(p.PauseAllowCollection[i]);
            }
            this.lcbxPauseAllow.SelectedIndex = 0;
            this.lcbxTempUnit.AddItem("°C");
            this.lcbxTempUnit.AddItem("°F");
            this.lcbxTempUnit.SelectedIndex = 0;

            // This is the only list cleared before filling, so repeated loads do not duplicate its
            // eight fixed entries.
            cbxCycle.Items.Clear();

            foreach (var i in new int[] { 6, 15, 30, 60, 90, 120, 150, 180 })
                cbxCycle.Items.Add(i.ToString());

            cbxCycle.SelectedIndex = 0;

            // With EU4C_LARGE_1P on firmware value 12, the cycle radio button is disabled, which
            // leaves rbtnInterval for choosing the record interval.
            if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.FirmwareVersionValue == 12)
            {
                rbtnCycle.Enabled = false;
            }

            // Each of the seven alarm-type combo boxes gets the same descriptions and starts on
            // the first one. If AlarmTypeDescCollection is empty, setting SelectedIndex to 0
            // throws ArgumentOutOfRangeException.
            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH1.Items.Add(item);
            }
            cbxTempAlarmH1.SelectedIndex = 0;
            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH2.Items.Add(item);
            }
            cbxTempAlarmH2.SelectedIndex = 0;
            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH3.Items.Add(item);
            }
            cbxTempAlarmH3.SelectedIndex = 0;

            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmL1.Items.Add(item);
            }
            cbxTempAlarmL1.SelectedIndex = 0;

            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmL2.Items.Add(item);
            }
            cbxTempAlarmL2.SelectedIndex = 0;

            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxHumiAlarmH1.Items.Add(item);
            }
            cbxHumiAlarmH1.SelectedIndex = 0;
            foreach (var item in p.AlarmTypeDescCollection)
            {
                this.cbxHumiAlarmL1.Items.Add(item);
            }
            cbxHumiAlarmL1.SelectedIndex = 0;

            // In the production-test state a message is shown and loading stops here. The lists
            // stay filled, but no device value is copied and loadFinish remains false.
            if (p.DeviceStateDesc == T.@_("生产测试"))
            {
                LanroVel.Utils.Message.ShowInfo(p.DeviceStateDesc + " " + T.@_("无法设置参数"), true);
                return;
            }
            else if (p.DeviceStateDesc == T.@_("无校准证书或未配置"))
            {
                // The serial number is editable only for the "无校准证书或未配置" state; every other state
                // locks it.
                this.lboxSerialId.Enabled = true;
            }
            else
            {
                this.lboxSerialId.Enabled = false;
            }

            // Start mode 2 keeps the device's configured start time; for any other mode the
            // reference start becomes the current time. Both are converted to UTC. The picker
            // always shows p.TimingStart as stored.
            if (p.StartModelValue == 2)
            {
                initialTimingStart = p.TimingStart.ToUniversalTime();
            }
            else
            {
                initialTimingStart = DateTime.Now.ToUniversalTime();
            }
            this.dtpTimingStart.Value = p.TimingStart;

            lboxSerialId.Value = p.SerialNum.ToString();
            // Serial numbers are capped at 12 characters and travel numbers (below) at 7.
            lboxSerialId.SetMaxLen(12);

            this.intervalHMS1.Value = p.IntervalValue;

            // The stored delay is multiplied by 10 before conversion, so a DelayTimeValue of 6 is
            // passed as 60.
            this.dtpStartDelay.Value = Public.GetDateTimeBySeconds(p.DelayTimeValue * 10);

            this.lableProcessBar1.Value = p.BatteryValue;//电池电量

            this.txtTravelDesc.Text = p.TravelDesc;

            this.lboxTravelId.Value = p.TravelNum.ToString();
            lboxTravelId.SetMaxLen(7);

            // Re-applies the probe description after every other list is filled; lcbxProbeMode had
            // already been filled and set above.
            this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
            this.lcbxTimeZone.Text = p.TimeZoneDesc;
            this.lcbxTemporaryPdf.Text = p.TemporaryPdfDesc;

            lcbxRepeatedly.Text = p.RepeatedlyStartDesc;

            lcbxRepeatedly.Enabled = p.RepeatedlyStartAvaiable;

            lcbxIllumination.Text = p.IlluminationDesc;
            lcbxIllumination.Enabled = p.IlluminationAviable;

            this.lcbxStartMode.Text = p.StartModelDesc;
            this.lcbxPauseAllow.Text = p.PauseAllowDesc;
            this.lcbxPauseAllow.Enabled = p.PauseAllowAvailable;
            // The unit shown comes from Public.Sensor1Unit rather than from p, so it overrides the
            // "°C" selection made above.
            this.lcbxTempUnit.Text = Public.Sensor1Unit;
            this.ludRegulateSensor1.Value = (decimal)p.RegulateTValue;
            this.ludRegulateSensor2.Value = (decimal)p.RegulateHValue;
            this.lcbxAllowCycle.Text = p.AllowCycleDesc;
            this.lcbxAllowCycle.Enabled = p.AllowCycleAvailable;
            // Convert.ToBoolean maps 0 to false and any other number to true.
            this.chkPassword.Checked = Convert.ToBoolean(p.PasswordAllowValue);
            this.chkPassword.Enabled = p.PasswordAllowAvailable;
            this.lblPassword.Enabled = p.PasswordAllowAvailable;
            this.txtPassword.Enabled = p.PasswordAllowAvailable;
            // When passwords are supported, the text box is editable only if PasswordAllowValue is
            // exactly 1. Either way the stored password is loaded with '*' masking. When
            // unsupported, the box stays disabled and empty of device data.
            if (p.PasswordAllowAvailable)
            {
                if (p.PasswordAllowValue == 1)//允许自定义
                {
                    this.txtPassword.Enabled = true;
                }
                else
                {
                    this.txtPassword.Enabled = false;
                }
                this.txtPassword.PasswordChar = '*';
                this.txtPassword.Text = p.Password;
            }
            this.chkCSV.Checked = Convert.ToBoolean(p.CsvAllowValue);
            this.chkCSV.Enabled = p.CsvAllowAvilable;
            lbCSV.Enabled = p.CsvAllowAvilable;

            this.lcbxLanguage.Text = p.PdfLanguageDesc;
            this.chkStopByButton.Checked = Convert.ToBoolean(p.StopModeSetByButtonValue);
            this.chkStopBySoftware.Checked = Convert.ToBoolean(p.StopModeSetBySoftwareValue);

            this.ludRegulateSensor2.Enabled = p.RegulateHAvailable;

            // When the device name cannot be set, the name box is blanked as well as disabled,
            // replacing the text assigned at the top of the method.
            if (p.DeviceNameSetAvailable)
            {
                pnlDeviceName.Enabled = true;
                txtDeviceName.Text = p.DeviceName.Trim();
            }
            else
            {
                pnlDeviceName.Enabled = false;
                txtDeviceName.Text = string.Empty;
            }


            // Single and multiple alarm options are hidden and reappear only if the device lists
            // mode 1 or 2. rdbNoAlarm is only ever shown here, never hidden. Mode values other
            // than 0, 1 and 2 are ignored.
            rdbSinglAlarm.Visible = false;
            rdbMultipleAlarm.Visible = false;

            for (int i = 0; i < p.AlarmModeTempCollection.Count; i++)
            {
                var s = p.AlarmModeTempCollection[i];
                switch (s)
                {
                    case 0:
                        rdbNoAlarm.Visible = true;
                        break;
                    case 1:
                        rdbSinglAlarm.Visible = true;
                        break;
                    case 2:
                        rdbMultipleAlarm.Visible = true;
                        break;
                }
            }

            //湿度机型不支持
            if (p.Sensor2AlarmAviable)
            {
                // For EU4C_LARGE_1P whose probe description is "内置", both humidity alarm rows and
                // the sensor 2 calibration are disabled. Otherwise only the humidity upper row is
                // re-enabled here.
                if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T.@_("内置"))
                {
                    DisableHumiAlarmL1();
                    DisableHumiAlarmH1();
                    ludRegulateSensor2.Enabled = false;
                }
                else
                {
                    this.chkHumiAlarmH1.Enabled = true;
                    this.txtHumiAlarmValueH1.Enabled = true;
                    this.cbxHumiAlarmH1.Enabled = true;
                    this.adbHumiAlarmDelayH1.Enabled = true;
                }
            }
            else
            {
                // Without sensor 2 alarms, the humidity upper row is disabled.
                this.chkHumiAlarmH1.Enabled = false;
                this.txtHumiAlarmValueH1.Enabled = false;
                this.cbxHumiAlarmH1.Enabled = false;
                this.adbHumiAlarmDelayH1.Enabled = false;
            }
            //没有告警
            if (p.AlarmModeTempValue == 0)
            {
                // Mode 0 only selects the no-alarm option; every limit checkbox keeps its previous
                // state.
                this.rdbNoAlarm.Checked = true;
            }
            if (p.AlarmModeTempValue == 2 || p.AlarmModeTempValue == 1)
            {
                //上限
                if (p.AlarmModeTempValue == 1)
                    this.rdbSinglAlarm.Checked = true;
                else
                    this.rdbMultipleAlarm.Checked = true;
                // H1 is checked first, but the loop below unchecks it if slot 0 holds the unused
                // value.
                chkTempAlarmH1.Checked = true;
                // Each upper slot is active unless it equals the unused marker from
                // Public.UnsedUpperSensor1(p). An active slot's value is shown with one decimal,
                // and its stored delay is multiplied by 10. Only indexes 0 to 2 map to rows H1 to
                // H3; any further entries are skipped.
                for (int i = 0; i < p.UpperLimitTempValue.Length; i++)
                {
                    if (p.UpperLimitTempValue[i] != Public.UnsedUpperSensor1(p))
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkTempAlarmH1.Checked = true;
                                this.txtTempAlarmValueH1.Text = p.UpperLimitTempValue[i].ToString(Default.OneDecimalPoint);
                                this.cbxTempAlarmH1.Text = p.AlarmTypeUpperTempDesc[i];
                                this.adbTempAlarmDelayH1.Value = p.AlarmDelayUpperTempValue[i] * 10;
                                break;
                            case 1:
                                this.chkTempAlarmH2.Checked = true;
                                this.txtTempAlarmValueH2.Text = p.UpperLimitTempValue[i].ToString(Default.OneDecimalPoint);
                                this.cbxTempAlarmH2.Text = p.AlarmTypeUpperTempDesc[i];
                                this.adbTempAlarmDelayH2.Value = p.AlarmDelayUpperTempValue[i] * 10;
                                break;
                            case 2:
                                this.chkTempAlarmH3.Checked = true;
                                this.txtTempAlarmValueH3.Text = p.UpperLimitTempValue[i].ToString(Default.OneDecimalPoint);
                                this.cbxTempAlarmH3.Text = p.AlarmTypeUpperTempDesc[i];
                                this.adbTempAlarmDelayH3.Value = p.AlarmDelayUpperTempValue[i] * 10;
                                break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkTempAlarmH1.Checked = false;
                                break;
                            case 1:
                                this.chkTempAlarmH2.Checked = false;
                                break;
                            case 2:
                                this.chkTempAlarmH3.Checked = false;
                                break;
                        }
                    }
                }

                //下限
                for (int i = 0; i < p.LowerLimitTempValue.Length; i++)
                {
                    // Lower slots use the Public.UnsedLowerSensor1(p) marker, and only indexes 0
                    // and 1 map to rows L1 and L2.
                    if (p.LowerLimitTempValue[i] != Public.UnsedLowerSensor1(p))
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkTempAlarmL1.Checked = true;
                                this.txtTempAlarmValueL1.Text = p.LowerLimitTempValue[i].ToString(Default.OneDecimalPoint);
                                this.cbxTempAlarmL1.Text = p.AlarmTypeLowerTempDesc[i];
                                this.adbTempAlarmDelayL1.Value = p.AlarmDelayLowerTempValue[i] * 10;
                                break;
                            case 1:
                                this.chkTempAlarmL2.Checked = true;
                                this.txtTempAlarmValueL2.Text = p.LowerLimitTempValue[i].ToString(Default.OneDecimalPoint);
                                this.cbxTempAlarmL2.Text = p.AlarmTypeLowerTempDesc[i];
                                this.adbTempAlarmDelayL2.Value = p.AlarmDelayLowerTempValue[i] * 10;
                                break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkTempAlarmL1.Checked = false;
                                break;
                            case 1:
                                this.chkTempAlarmL2.Checked = false;
                                break;
                        }
                    }
                }


                //湿度上限
                if ((p.UpperLimitHumiValue[0] != Public.UnsedUpperSensor1(p)) && (p.UpperLimitHumiValue[0]) != Public.UnsedLowerSensor1(p) && p.Sensor2AlarmAviable)
                {
                    // Reached when the first humidity upper limit differs from both Sensor1 unused
                    // markers and sensor 2 alarms are available. For EU4C_LARGE_1P with a "内置"
                    // probe, the H1 row is disabled instead of filled.
                    if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T.@_("内置"))
                    {
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        this.chkHumiAlarmH1.Checked = true;
                        this.txtHumiAlarmValueH1.Text = p.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                        this.cbxHumiAlarmH1.Text = p.AlarmTypeUpperHumiDesc[0];
                        this.adbHumiAlarmDelayH1.Value = p.AlarmDelayUpperHumiValue[0] * 10;
                    }
                }
                else
                {
                    // Any humidity upper value matching either marker, or a device without sensor
                    // 2 alarms, leaves H1 unchecked.
                    this.chkHumiAlarmH1.Checked = false;
                }

                //湿度下限

                if ((p.LowerLimitHumiValue[0] != Public.UnsedUpperSensor2(p)) && (p.LowerLimitHumiValue[0]) != Public.UnsedLowerSensor2(p) && p.Sensor2AlarmAviable)
                {
                    // The humidity lower limit is compared against the Sensor2 unused markers, and
                    // the same built-in-probe case disables the L1 row instead of filling it.
                    if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T.@_("内置"))
                    {
                        DisableHumiAlarmL1();
                    }
                    else
                    {
                        this.chkHumiAlarmL1.Checked = true;
                        this.txtHumiAlarmValueL1.Text = p.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                        this.cbxHumiAlarmL1.Text = p.AlarmTypeLowerHumiDesc[0];
                        this.adbHumiAlarmDelayL1.Value = p.AlarmDelayLowerHumiValue[0] * 10;
                    }
                }
                else
                {
                    this.chkHumiAlarmL1.Checked = false;
                }
            }

            // Set before the sound and display lists are filled, so those steps run after
            // loadFinish is already true.
            loadFinish = true;

            // Key tone, alarm tone, interval, shortened interval, display time and light all
            // follow one pattern. Enabled follows the availability flag, the items are always
            // added, and the device's text is applied only when available. Otherwise no value is
            // assigned to the control here.
            this.lcbxKeyTone.Enabled = p.KeyToneAllowAvailable;
            foreach (string item in p.EnableDisableCollection)
            {
                this.lcbxKeyTone.AddItem(item);
            }
            if (p.KeyToneAllowAvailable)
            {
                this.lcbxKeyTone.Text = p.KeyToneAllowDesc;
            }

            this.lcbxAlarmTone.Enabled = p.AlarmToneAllowAvailable;
            foreach (string item in p.AlarmToneAllowCollection)
            {
                this.lcbxAlarmTone.AddItem(item);
            }
            if (p.AlarmToneAllowAvailable)
            {
                this.lcbxAlarmTone.Text = p.AlarmToneAllowDesc;
            }

            // Uses the same rule as LcbxAlarmTone_SelectedIndexChanged, but it runs before the
            // interval list is filled.
            this.lcbxAlarmToneInterval.Enabled = p.AlarmToneInervalAvailable && lcbxAlarmTone.SelectedIndex != 0;
            foreach (string item in p.AlarmToneInervalCollection)
            {
                this.lcbxAlarmToneInterval.AddItem(item);
            }
            if (p.AlarmToneInervalAvailable)
            {
                this.lcbxAlarmToneInterval.Text = p.AlarmToneInervalDesc;
            }

            // Fixed shortened-interval choices: the first entry means off, followed by "1M"
            // through "5M".
            List<string> shortItems = new List<string>();
            shortItems.Add(T.@_("禁止"));
            shortItems.Add("1M");
            shortItems.Add("2M");
            shortItems.Add("3M");
            shortItems.Add("4M");
            shortItems.Add("5M");
            this.lcbxShortended.Enabled = p.IntervalShortenedAvailable;
            foreach (string item in shortItems)
            {
                this.lcbxShortended.AddItem(item);
            }
            if (p.IntervalShortenedAvailable)
            {
                this.lcbxShortended.Text = p.IntervalShortenedDesc;
            }

            this.lcbxDisplayTime.Enabled = p.DispalyTimeAvailable;
            foreach (string item in p.DisplayTimeCollection)
            {
                lcbxDisplayTime.AddItem(item);
            }
            if (p.DispalyTimeAvailable)
            {
                lcbxDisplayTime.Text = p.DisplayTimeDesc;
            }

            lcbxLight.Enabled = p.LightAvailable;
            foreach (string item in p.EnableDisableCollection)
            {
                lcbxLight.AddItem(item);
            }

            if (p.LightAvailable)
            {
                lcbxLight.Text = p.LightDesc;
            }

            // Final override for EU4C_LARGE_1P: both humidity alarm checkboxes are usable only
            // with the "外置" probe and a nonzero alarm mode. This replaces any enabling done
            // earlier in the method.
            if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                chkHumiAlarmH1.Enabled = chkHumiAlarmL1.Enabled = (p.SensorTypeTempDesc == T.@_("外置")) && p.AlarmModeTempValue != 0;
            }

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbCycle;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.SplitContainer sptcBase;
        protected System.Windows.Forms.Button button1;
        protected System.Windows.Forms.Button btnExport;
        protected System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.SplitContainer spcPar;
        /// <summary>
        /// Double-buffered in the constructor. Rows 7 and 8 are toggled as a group by the
        /// probe-mode handler.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpAlarm;
        private System.Windows.Forms.RadioButton rdbMultipleAlarm;
        private System.Windows.Forms.RadioButton rdbSinglAlarm;
        private System.Windows.Forms.RadioButton rdbNoAlarm;
        private System.Windows.Forms.CheckBox chkTempAlarmL2;
        private System.Windows.Forms.CheckBox chkTempAlarmL1;
        private System.Windows.Forms.CheckBox chkTempAlarmH1;
        private System.Windows.Forms.CheckBox chkTempAlarmH2;
        private System.Windows.Forms.CheckBox chkTempAlarmH3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTempAlarmValueL2;
        private System.Windows.Forms.TextBox txtTempAlarmValueL1;
        private System.Windows.Forms.TextBox txtTempAlarmValueH1;
        private System.Windows.Forms.TextBox txtTempAlarmValueH2;
        private System.Windows.Forms.TextBox txtTempAlarmValueH3;
        private System.Windows.Forms.ComboBox cbxTempAlarmL2;
        private System.Windows.Forms.ComboBox cbxTempAlarmL1;
        private System.Windows.Forms.ComboBox cbxTempAlarmH1;
        private System.Windows.Forms.ComboBox cbxTempAlarmH2;
        private System.Windows.Forms.ComboBox cbxTempAlarmH3;
        private LanroVel.Controls.AlarmDelayBoxHms adbTempAlarmDelayL2;
        private LanroVel.Controls.AlarmDelayBoxHms adbTempAlarmDelayL1;
        private LanroVel.Controls.AlarmDelayBoxHms adbTempAlarmDelayH1;
        private LanroVel.Controls.AlarmDelayBoxHms adbTempAlarmDelayH2;
        private LanroVel.Controls.AlarmDelayBoxHms adbTempAlarmDelayH3;
        private System.Windows.Forms.Label lbAlarmValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkHumiAlarmH1;
        private System.Windows.Forms.CheckBox chkHumiAlarmL1;
        private System.Windows.Forms.TextBox txtHumiAlarmValueH1;
        private System.Windows.Forms.TextBox txtHumiAlarmValueL1;
        private System.Windows.Forms.ComboBox cbxHumiAlarmH1;
        private System.Windows.Forms.ComboBox cbxHumiAlarmL1;
        private LanroVel.Controls.AlarmDelayBoxHms adbHumiAlarmDelayH1;
        private LanroVel.Controls.AlarmDelayBoxHms adbHumiAlarmDelayL1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtTravelDesc;
        private System.Windows.Forms.Label lblTravelDesc;
        private LanroVel.Controls.LabelTextBox lboxTravelId;
        private LanroVel.Controls.LabelComboBox lcbxProbeMode;
        private LanroVel.Controls.lableProcessBar lableProcessBar1;
        private System.Windows.Forms.Panel pnlDeviceName;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lbDeviceName;
        private LanroVel.Controls.LabelTextBoxSerial lboxSerialId;
        private System.Windows.Forms.GroupBox gbOperate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private LanroVel.Controls.LabelComboBox lcbxAlarmToneInterval;
        private LanroVel.Controls.LabelComboBox lcbxAlarmTone;
        private LanroVel.Controls.LabelComboBox lcbxKeyTone;
        private LanroVel.Controls.LabelComboBox lcbxPauseAllow;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox chkStopBySoftware;
        private System.Windows.Forms.CheckBox chkStopByButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DateTimePicker dtpTimingStart;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DateTimePicker dtpStartDelay;
        private System.Windows.Forms.Label lblStartDelay;
        private LanroVel.Controls.LabelComboBox lcbxStartMode;
        private System.Windows.Forms.GroupBox gbRecord;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// Range -20..20 in whole steps, and also disabled whenever the probe-mode logic turns off
        /// the external-probe rows.
        /// </summary>
        private LanroVel.Controls.labelUpDown ludRegulateSensor2;
        private LanroVel.Controls.labelUpDown ludRegulateSensor1;
        private LanroVel.Controls.LabelComboBox lcbxShortended;
        private LanroVel.Controls.LabelComboBox lcbxIllumination;
        private LanroVel.Controls.LabelComboBox lcbxTempUnit;
        private LanroVel.Controls.LabelComboBox lcbxRepeatedly;
        private LanroVel.Controls.LabelComboBox lcbxAllowCycle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtnCycle;
        /// <summary>
        /// Shows the total recording span computed in IntervalHMS1_SelectedChanged.
        /// </summary>
        private System.Windows.Forms.Label lbCycel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxCycle;
        /// <summary>
        /// Its Value feeds the span calculation, and its SelectedChanged and Leave events are both
        /// subscribed in the constructor.
        /// </summary>
        private LanroVel.Controls.IntervalHMS intervalHMS1;
        private System.Windows.Forms.RadioButton rbtnInterval;
        private System.Windows.Forms.GroupBox gbOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private LanroVel.Controls.LabelComboBox lcbxDisplayTime;
        private LanroVel.Controls.LabelComboBox lcbxLight;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.CheckBox chkCSV;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lbCSV;
        private LanroVel.Controls.LabelComboBox lcbxLanguage;
        private LanroVel.Controls.LabelComboBox lcbxTemporaryPdf;
        private LanroVel.Controls.LabelComboBox lcbxTimeZone;

    }
}
