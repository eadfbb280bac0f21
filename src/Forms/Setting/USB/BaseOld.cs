using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Models;
using LanroVel.Utils;

namespace LanroVel.Forms.Setting.USB
{
	public partial class BaseOld : Form
    {
		private int provisionalInterval;
		private int provisionalCapacity;
		private bool allowRefreshStartTime;
		private int loadMode;
		private DateTime initialTimingStart;
        private bool sUser;
        private bool formLoadComplete;
		private bool loadFinish;
		private System.ComponentModel.IContainer components;
		private Label lbCycle;
		private Panel panelBase;
		private SplitContainer sptcBase;
		protected Button button1;
		protected Button btnExport;
		protected Button btnSave;
		private SplitContainer spcPar;
		private LabelComboBox lcbxLanguage;
		private Label label3;
		private LabelTextBoxSerial lboxSerialId;
		private Panel panel1;
		private RadioButton rbtnInterval;
		private Label lbCycel;
		private RadioButton rbtnCycle;
		private Label label2;
		private IntervalHMS intervalHMS1;
		private ComboBox cbxCycle;
		private LabelTextBox lboxTravelId;
		private Panel panel2;
		private TextBox txtTravelDesc;
		private Label lblTravelDesc;
		private LabelComboBox lcbxStartMode;
		private Panel panel4;
		private DateTimePicker dtpStartDelay;
		private Label lblStartDelay;
		private LabelComboBox lcbxRepeatedly;
		private LabelComboBox lcbxTemporaryPdf;
		private LabelComboBox lcbxTimeZone;
		private Panel panel3;
		private DateTimePicker dtpTimingStart;
		private Label lblStartTime;
		private Panel panel7;
		private TextBox txtPassword;
		private CheckBox chkPassword;
		private Label lblPassword;
		private CheckBox chkCSV;
		private Label lbCSV;
		private LabelComboBox lcbxPauseAllow;
		private LabelComboBox lcbxAllowCycle;
		private Panel panel8;
		private CheckBox chkStopBySoftware;
		private Label label5;
		private CheckBox chkStopByButton;
		private TableLayoutPanel tlpAlarm;
		private RadioButton rdbMultipleAlarm;
		private RadioButton rdbSinglAlarm;
		private RadioButton rdbNoAlarm;
		private CheckBox chkTempAlarmL2;
		private CheckBox chkTempAlarmL1;
		private CheckBox chkTempAlarmH1;
		private CheckBox chkTempAlarmH2;
		private CheckBox chkTempAlarmH3;
		private Label label9;
		private TextBox txtTempAlarmValueL2;
		private TextBox txtTempAlarmValueL1;
		private TextBox txtTempAlarmValueH1;
		private TextBox txtTempAlarmValueH2;
		private TextBox txtTempAlarmValueH3;
		private ComboBox cbxTempAlarmL2;
		private ComboBox cbxTempAlarmL1;
		private ComboBox cbxTempAlarmH1;
		private ComboBox cbxTempAlarmH2;
		private ComboBox cbxTempAlarmH3;
		private AlarmDelayBoxHms adbTempAlarmDelayL2;
		private AlarmDelayBoxHms adbTempAlarmDelayL1;
		private AlarmDelayBoxHms adbTempAlarmDelayH1;
		private AlarmDelayBoxHms adbTempAlarmDelayH2;
		private AlarmDelayBoxHms adbTempAlarmDelayH3;
		private Label lbAlarmValue;
		private Label label7;
		private Label label6;
		private CheckBox chkHumiAlarmH1;
		private CheckBox chkHumiAlarmL1;
		private TextBox txtHumiAlarmValueH1;
		private TextBox txtHumiAlarmValueL1;
		private ComboBox cbxHumiAlarmH1;
		private ComboBox cbxHumiAlarmL1;
		private AlarmDelayBoxHms adbHumiAlarmDelayH1;
		private AlarmDelayBoxHms adbHumiAlarmDelayL1;
		private LabelComboBox lcbxProbeMode;
		private LabelComboBox lcbxTempUnit;
		private labelUpDown ludRegulateSensor1;
		private labelUpDown ludRegulateSensor2;
		private lableProcessBar lableProcessBar1;
		private LabelComboBox lcbxIllumination;
		private Panel pnlDeviceName;
		private TextBox txtDeviceName;
		private Label lbDeviceName;
		private LabelComboBox lcbxAlarmTone;
		private LabelComboBox lcbxKeyTone;
		private LabelComboBox lcbxAlarmToneInterval;
		private LabelComboBox lcbxLight;
		private LabelComboBox lcbxShortended;
		private LabelComboBox lcbxDisplayTime;
		private TableLayoutPanel tlpPar;
		private LabelComboBox lcbxLEDFlashing;
		private Panel panel5;
		public USBParameters Parameters = new USBParameters();

        public event Action<USBParameters, int> EShowSetParameters;

        public event Func<int> EValidateDeviceCount;

        public event Func<string, bool> EValidateSerialNumber;

		public BaseOld()
		{
			InitializeComponent();
			this.TopLevel = false;
			this.intervalHMS1.SelectedChanged += new System.EventHandler(this.IntervalHMS1_SelectedChanged);
			// TableLayoutPanel does not expose DoubleBuffered publicly, so it is set through
			// reflection on the non-public instance property; the alarm grid enables and disables
			// many cells at once and would otherwise repaint each one.
			this.tlpAlarm.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.tlpAlarm, true, null);
			this.lcbxTempUnit.SelectedIndexChanged += new System.EventHandler(this.lcbxTempUnit_SelectedIndexChanged);
			this.lcbxTimeZone.SelectedIndexChanged += new System.EventHandler(this.lcbxTimeZone_SelectedIndexChanged);
			this.lcbxStartMode.SelectedIndexChanged += new System.EventHandler(this.lcbxStartMode_SelectedIndexChanged);
			this.lcbxProbeMode.SelectedIndexChanged += new System.EventHandler(this.LcbxProbeMode_SelectedIndexChanged);
			this.rbtnInterval.CheckedChanged += new System.EventHandler(this.rbtnInterval_CheckedChanged);
			this.intervalHMS1.Leave += new System.EventHandler(this.IntervalHMS1_Leave);
			this.dtpStartDelay.ValueChanged += new System.EventHandler(this.dtpStartDelay_ValueChanged);
			this.lboxTravelId.InputKeyPress += new System.EventHandler<System.Windows.Forms.KeyPressEventArgs>(this.lboxTravelId_InputKeyPress);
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
			// Sensor 1 calibration is limited to ±5 in steps of 0.1 and sensor 2 to ±20 in steps
			// of 1. Values loaded later in LoadParameters must fall inside these bounds, so these
			// lines have to run first.
			this.ludRegulateSensor1.CalibrationRangMax = 5M;
			this.ludRegulateSensor1.CalibrationRangMin = -5M;
			this.ludRegulateSensor1.CalibrationIncrement = 0.1M;
			this.ludRegulateSensor2.CalibrationRangMax = 20M;
			this.ludRegulateSensor2.CalibrationRangMin = -20M;
			this.ludRegulateSensor2.CalibrationIncrement = 1M;
		}

        /// <summary>
        /// Only model 53256 reacts to a probe change. Index 1 of the probe list turns on rows 7 and
        /// 8 of the alarm grid (the humidity alarm rows) and sensor 2 calibration; any other index
        /// turns them off.
        /// </summary>
        private void LcbxProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                bool enabled = lcbxProbeMode.SelectedIndex == 1;
                // Both humidity checkboxes are cleared before their rows are disabled, so a
                // disabled row never keeps a checked alarm.
                if (!enabled)
                {
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmL1.Checked = false;
                }
                foreach (Control item in this.tlpAlarm.Controls)
                {
                    int row = tlpAlarm.GetRow(item);
                    if(row == 7 || row == 8)
                    {
                        // Every control in rows 7 and 8 and the sensor 2 calibration box are given
                        // the same state; ludRegulateSensor2 is reassigned once for each control
                        // in those rows.
                        item.Enabled = ludRegulateSensor2.Enabled = enabled;
                        
                    }
                    
                }
            }
        }

        /// <summary>
        /// The tone interval can be chosen only when the model supports it and the alarm tone is
        /// not at index 0. The same rule is applied once during loading, before this handler has
        /// fired.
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

        private void IntervalHMS1_SelectedChanged(object sender, EventArgs e)
        {
            this.calcIntervalToDays();
        }

        /// <summary>
        /// Shows how long the device can record before it is full: interval times (maximum capacity
        /// − 1) samples. For example, a 10 s interval with a capacity of 16001 gives 10 × 16000 =
        /// 160000 s.
        /// </summary>
        private void calcIntervalToDays()
        {
            // A zero interval is replaced with 10, so the span shown is never zero and the device
            // never receives a zero interval from this form.
            if (intervalHMS1.Value == 0)
            {
                intervalHMS1.Value = 10;
            }
            long interval = intervalHMS1.Value;
            // The capacity is reduced by one, presumably because N samples span N − 1 intervals.
            long recordingCapacity = Parameters.DevicerCapacityMax - 1;
            long seconds = interval * recordingCapacity;
            this.lbCycel.Text = Public.TimeToString(seconds, false);
        }

        private void init()
		{
            this.lbAlarmValue.Text = Public.Sensor1Name;
		}

		/// <summary>
		/// Fills the form from p. The list controls are populated before their Text is set, because
		/// setting Text selects a matching item and finds nothing in an empty list. The items are
		/// added without clearing first, so calling this twice on the same form would duplicate the
		/// entries.
		/// </summary>
		public void LoadParameters(USBParameters p)
		{
            this.Parameters = p;
			loadMode = 0;
            this.txtDeviceName.Text = p.DeviceName;
			for (int i = 0; i < p.SensorTypeTempCollection.Count; i++)
            {
                this.lcbxProbeMode.AddItem(p.SensorTypeTempCollection[i]);
            }
            this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
            this.lcbxProbeMode.Enabled = p.SensorSetAvailable;
			this.lcbxAllowCycle.AddItem(T._("允许"));
			this.lcbxAllowCycle.AddItem(T._("禁止"));
            this.lcbxLanguage.Enabled = p.PdfLanguageAvailable;
			for (int i = 0; i < p.PdfLanguageCollection.Count; i++)
            {
                this.lcbxLanguage.AddItem(p.PdfLanguageCollection[i]);
            }
			this.lcbxRepeatedly.AddItem(T._("禁止"));
			this.lcbxRepeatedly.AddItem(T._("允许"));
			this.lcbxIllumination.AddItem(T._("禁止"));
			this.lcbxIllumination.AddItem(T._("允许"));
            this.lcbxLEDFlashing.AddItem(T._("禁止"));
            this.lcbxLEDFlashing.AddItem(T._("允许"));
			for (int i = 0; i < p.TimeZoneCollection.Count; i++)
            {
                this.lcbxTimeZone.AddItem(p.TimeZoneCollection[i]);
            }
			this.lcbxTemporaryPdf.AddItem(T._("允许"));
			this.lcbxTemporaryPdf.AddItem(T._("禁止"));
			for (int i = 0; i < p.StartModelCollection.Count; i++)
            {
                this.lcbxStartMode.AddItem(p.StartModelCollection[i]);
            }
			this.chkStopBySoftware.Enabled = false;
			this.chkStopBySoftware.Checked = true;
			for (int i = 0; i < p.PauseAllowCollection.Count; i++)
            {
                this.lcbxPauseAllow.AddItem(p.PauseAllowCollection[i]);
            }
            this.lcbxPauseAllow.SelectedIndex = 0;
			this.lcbxTempUnit.AddItem("°C");
			this.lcbxTempUnit.AddItem("°F");
			this.lcbxTempUnit.SelectedIndex = 0;
			this.cbxCycle.Items.Clear();
			foreach (var item in new[] { 6, 15, 30, 60, 90, 120, 150, 180 })
			{
				this.cbxCycle.Items.Add(item.ToString());
			}
			this.cbxCycle.SelectedIndex = 0;
			// Cycle mode is disabled for one specific model and firmware pair only.
			if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.FirmwareVersionValue == 12)
			{
				this.rbtnCycle.Enabled = false;
			}
			// This runs before p.IntervalValue is loaded, so the span shown here comes from the
			// control's current value. The interval's SelectedChanged handler refreshes it later.
			this.calcIntervalToDays();
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxTempAlarmH1.Items.Add(s);
			}
			this.cbxTempAlarmH1.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxTempAlarmH2.Items.Add(s);
			}
			this.cbxTempAlarmH2.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxTempAlarmH3.Items.Add(s);
			}
			this.cbxTempAlarmH3.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxTempAlarmL1.Items.Add(s);
			}
			this.cbxTempAlarmL1.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxTempAlarmL2.Items.Add(s);
			}
			this.cbxTempAlarmL2.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxHumiAlarmH1.Items.Add(s);
			}
			this.cbxHumiAlarmH1.SelectedIndex = 0;
			foreach (string s in p.AlarmTypeDescCollection)
			{
				this.cbxHumiAlarmL1.Items.Add(s);
			}
			this.cbxHumiAlarmL1.SelectedIndex = 0;
			// A device in production-test state stops the load here. Every list has been populated
			// by this point, but no stored value has been applied.
			if (p.DeviceStateDesc == T._("生产测试"))
			{
				Utils.Message.ShowInfo(p.DeviceStateDesc + " " + T._("无法设置参数"), true);
				return;
			}
			// Start mode 2 keeps the device's own start time; any other mode uses the current
			// time. In both cases the value is stored as UTC.
			if (p.StartModelValue == 2)
			{
				this.initialTimingStart = p.TimingStart.ToUniversalTime();
			}
			else
			{
				this.initialTimingStart = new DateTime(DateTime.Now.Ticks).ToUniversalTime();
			}
			this.dtpTimingStart.Value = p.TimingStart;
            this.lboxSerialId.Value = p.SerialNum.ToString();
            this.lboxSerialId.SetMaxLen(12);
            this.intervalHMS1.Value = p.IntervalValue;
            // The stored delay counts units of 10 seconds. For example, a stored value of 6
            // becomes 60 s, shown as a time of day.
            this.dtpStartDelay.Value = Public.GetDateTimeBySeconds(p.DelayTimeValue * 10);
			this.lableProcessBar1.Value = p.BatteryValue;
            this.txtTravelDesc.Text = p.TravelDesc;
            this.lboxTravelId.Value = p.TravelNum.ToString();
            this.lboxTravelId.SetMaxLen(7);
			this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
			this.lcbxTimeZone.Text = p.TimeZoneDesc;
			this.lcbxTemporaryPdf.Text = p.TemporaryPdfDesc;
			this.lcbxRepeatedly.Text = p.RepeatedlyStartDesc;
			this.lcbxRepeatedly.Enabled = p.RepeatedlyStartAvaiable;
			this.lcbxIllumination.Text = p.IlluminationDesc;
			this.lcbxIllumination.Enabled = p.IlluminationAviable;
			this.lcbxStartMode.Text = p.StartModelDesc;
			this.lcbxPauseAllow.Text = p.PauseAllowDesc;
			this.lcbxPauseAllow.Enabled = p.PauseAllowAvailable;
			this.lcbxTempUnit.Text = Public.Sensor1Unit;
			this.ludRegulateSensor1.Value = (decimal)p.RegulateTValue;
			this.ludRegulateSensor2.Value = (decimal)p.RegulateHValue;
			this.lcbxAllowCycle.Text = p.AllowCycleDesc;
            this.lcbxAllowCycle.Enabled = p.AllowCycleAvailable;
            // The checkbox is set before the availability checks. txtPassword is then enabled only
            // when the feature is available and the stored flag is 1.
            this.chkPassword.Checked = Convert.ToBoolean(p.PasswordAllowValue);
            this.chkPassword.Enabled = p.PasswordAllowAvailable;
            this.lblPassword.Enabled = p.PasswordAllowAvailable;
            this.txtPassword.Enabled = p.PasswordAllowAvailable;
            if (p.PasswordAllowAvailable)
			{
				if (p.PasswordAllowValue == (byte)1)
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
            this.lbCSV.Enabled = p.CsvAllowAvilable;

            this.lcbxLanguage.Text = p.PdfLanguageDesc;

            this.chkStopByButton.Checked = Convert.ToBoolean(p.StopModeSetByButtonValue);
            this.chkStopBySoftware.Checked = Convert.ToBoolean(p.StopModeSetBySoftwareValue);
			this.ludRegulateSensor2.Enabled = p.RegulateHAvailable;
			if (p.DeviceNameSetAvailable)
			{
                pnlDeviceName.Enabled = true;
				this.txtDeviceName.Text = p.DeviceName.Trim();
			}
			else
			{
                pnlDeviceName.Enabled = false;
                this.txtDeviceName.Text = string.Empty;
			}
            this.lcbxLEDFlashing.Enabled = p.LEDFlashingAvailable;
            if(p.LEDFlashingAvailable)
            {
                // LEDFlashingValue is used directly as a list index: 0 means disabled and 1 means
                // enabled, matching the order the items were added above.
                lcbxLEDFlashing.SelectedIndex = p.LEDFlashingValue;
            }
            else
            {
                lcbxLEDFlashing.SelectedIndex = 0;
            }

            // Without this flag, every alarm delay box keeps its default hour limit. It is raised
            // to 24 only when the model allows it.
            if (p.IsAlarmDelay24H)
            {
                adbTempAlarmDelayH3.setMax_Hours = 24;
                adbTempAlarmDelayH2.setMax_Hours = 24;
                adbTempAlarmDelayH1.setMax_Hours = 24;
                adbTempAlarmDelayL1.setMax_Hours = 24;
                adbTempAlarmDelayL2.setMax_Hours = 24;
                
                adbHumiAlarmDelayH1.setMax_Hours = 24;
                adbHumiAlarmDelayL1.setMax_Hours = 24;
            }
            // Single and multiple alarm modes start hidden and appear only if the model lists them
            // (1 and 2). The no-alarm mode (0) is never hidden here; it is only made visible
            // again.
            this.rdbSinglAlarm.Visible = false;
			this.rdbMultipleAlarm.Visible = false;
			for (int i = 0; i < p.AlarmModeTempCollection.Count; i++)
            {
                int tempAlarmType = p.AlarmModeTempCollection[i];
                switch (tempAlarmType)
                {
                    case 0:
                        this.rdbNoAlarm.Visible = true;
                        break;
                    case 1:
                        this.rdbSinglAlarm.Visible = true;
                        break;
                    case 2:
                        this.rdbMultipleAlarm.Visible = true;
                        break;
                }
            }

            if (p.Sensor2AlarmAviable)
            {
                // Model 53256 with the built-in probe has no humidity alarms or humidity
                // calibration, even when sensor 2 alarms are reported as available.
                if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T._("内置"))
                {
                    DisableHumiAlarmL1();
                    DisableHumiAlarmH1();
                    this.ludRegulateSensor2.Enabled = false;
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
                this.chkHumiAlarmH1.Enabled = false;
                this.txtHumiAlarmValueH1.Enabled = false;
                this.cbxHumiAlarmH1.Enabled = false;
                this.adbHumiAlarmDelayH1.Enabled = false;
            }
            if (p.AlarmModeTempValue == 0)
			{
				this.rdbNoAlarm.Checked = true;
			}
			else if (p.AlarmModeTempValue == 2 || p.AlarmModeTempValue == 1)
			{
				// Modes 1 and 2 both select multiple alarms first. Single alarm replaces that
				// choice only when the work mode is 1 and the mode is 1.
				this.rdbMultipleAlarm.Checked = true;
                if (p.DeviceWorkMode==1 && p.AlarmModeTempValue == 1)
                {
                    this.rdbSinglAlarm.Checked = true;
                }
                // H1 is checked up front. The loop below unchecks it if its stored limit equals
                // the value that marks an unused slot.
                this.chkTempAlarmH1.Checked = true;
				for (int i = 0; i < p.UpperLimitTempValue.Length; i++)
				{
					// A limit equal to the unused marker means the slot is off. Any other value
					// fills that slot's threshold, type and delay. Delays are stored in units of
					// 10 seconds, so a stored value of 3 gives 30 s.
					if (p.UpperLimitTempValue[i] != Public.UnsedUpperSensor1(p))
					{
						switch (i)
						{
							case 0:
								this.chkTempAlarmH1.Checked = true;
								this.txtTempAlarmValueH1.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
								this.cbxTempAlarmH1.Text = p.AlarmTypeUpperTempDesc[i];
								this.adbTempAlarmDelayH1.Value = p.AlarmDelayUpperTempValue[i] * 10;
								break;
							case 1:
								this.chkTempAlarmH2.Checked = true;
								this.txtTempAlarmValueH2.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
								this.cbxTempAlarmH2.Text = p.AlarmTypeUpperTempDesc[i];
								this.adbTempAlarmDelayH2.Value = p.AlarmDelayUpperTempValue[i] * 10;
								break;
							case 2:
								this.chkTempAlarmH3.Checked = true;
								this.txtTempAlarmValueH3.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
								this.cbxTempAlarmH3.Text = p.AlarmTypeUpperTempDesc[i];
								this.adbTempAlarmDelayH3.Value = p.AlarmDelayUpperTempValue[i] * 10;
								break;
							// Slots beyond the third upper limit have no controls and are ignored.
							default:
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
				for (int i = 0; i < p.LowerLimitTempValue.Length; i++)
				{
					if (p.LowerLimitTempValue[i] != Public.UnsedLowerSensor1(p))
					{
						switch (i)
						{
							case 0:
								this.chkTempAlarmL1.Checked = true;
								this.txtTempAlarmValueL1.Text = p.LowerLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
								this.cbxTempAlarmL1.Text = p.AlarmTypeLowerTempDesc[i];
								this.adbTempAlarmDelayL1.Value = p.AlarmDelayLowerTempValue[i] * 10;
								break;
							case 1:
								this.chkTempAlarmL2.Checked = true;
								this.txtTempAlarmValueL2.Text = p.LowerLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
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
				// The humidity upper limit is compared against sensor 1's unused markers, while
				// the lower limit below uses sensor 2's. A limit equal to either marker in its
				// pair counts as unset.
				if (p.UpperLimitHumiValue[0] != Public.UnsedUpperSensor1(p) &&
				    p.UpperLimitHumiValue[0] != Public.UnsedLowerSensor1(p) &&
				    p.Sensor2AlarmAviable)
				{
                    if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T._("内置"))
                    {
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        this.chkHumiAlarmH1.Checked = true;
                        this.txtHumiAlarmValueH1.Text = p.UpperLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint);
                        this.cbxHumiAlarmH1.Text = p.AlarmTypeUpperHumiDesc[0];
                        this.adbHumiAlarmDelayH1.Value = p.AlarmDelayUpperHumiValue[0] * 10;
                    }
                }
				else
				{
					this.chkHumiAlarmH1.Checked = false;
				}
				if (p.LowerLimitHumiValue[0] != Public.UnsedUpperSensor2(p) &&
				    p.LowerLimitHumiValue[0] != Public.UnsedLowerSensor2(p) &&
				    p.Sensor2AlarmAviable)
				{
                    if (p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && p.SensorTypeTempDesc == T._("内置"))
                    {
                        DisableHumiAlarmL1();
                    }
                    else
                    {
                        this.chkHumiAlarmL1.Checked = true;
                        this.txtHumiAlarmValueL1.Text = p.LowerLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint);
                        this.cbxHumiAlarmL1.Text = p.AlarmTypeLowerHumiDesc[0];
                        this.adbHumiAlarmDelayL1.Value = p.AlarmDelayLowerHumiValue[0] * 10;
                    }
                }
				else
				{
					this.chkHumiAlarmL1.Checked = false;
				}
			}
			// This is set even when the device has no alarms configured. It is not set when
			// loading stops early in production-test state.
			loadFinish = true;

            this.lcbxKeyTone.Enabled = p.KeyToneAllowAvailable;
			foreach (string desc in p.EnableDisableCollection)
			{
                this.lcbxKeyTone.AddItem(desc);
			}
			if(p.KeyToneAllowAvailable)
			{
				this.lcbxKeyTone.Text = p.KeyToneAllowDesc;
			}

            this.lcbxAlarmTone.Enabled = p.AlarmToneAllowAvailable;
			foreach (string desc in p.AlarmToneAllowCollection)
			{
                this.lcbxAlarmTone.AddItem(desc);
			}
			if (p.AlarmToneAllowAvailable)
			{
				this.lcbxAlarmTone.Text = p.AlarmToneAllowDesc;
			}

            // A single & between two bools evaluates both sides. The result has the same meaning
            // as &&.
            this.lcbxAlarmToneInterval.Enabled = p.AlarmToneInervalAvailable & lcbxAlarmTone.SelectedIndex != 0;
			foreach (string desc in p.AlarmToneInervalCollection)
			{
                this.lcbxAlarmToneInterval.AddItem(desc);
			}
			if (p.AlarmToneInervalAvailable)
			{
				this.lcbxAlarmToneInterval.Text = p.AlarmToneInervalDesc;
			}

			// The interval-shortened options are a fixed list instead of coming from the device,
			// so their text must match the stored IntervalShortenedDesc exactly.
			var intervalShortenedCollection = new List<string>();
			intervalShortenedCollection.Add(T._("禁止"));
			intervalShortenedCollection.Add("1M");
			intervalShortenedCollection.Add("2M");
			intervalShortenedCollection.Add("3M");
			intervalShortenedCollection.Add("4M");
			intervalShortenedCollection.Add("5M");
            this.lcbxShortended.Enabled = p.IntervalShortenedAvailable;
			foreach (string desc in intervalShortenedCollection)
			{
                this.lcbxShortended.AddItem(desc);
			}
			if (p.IntervalShortenedAvailable)
			{
				this.lcbxShortended.Text = p.IntervalShortenedDesc;
			}

            this.lcbxDisplayTime.Enabled = p.DispalyTimeAvailable;
			foreach (string desc in p.DisplayTimeCollection)
			{
                this.lcbxDisplayTime.AddItem(desc);
			}
			if (p.DispalyTimeAvailable)
			{
				this.lcbxDisplayTime.Text = p.DisplayTimeDesc;
			}

            this.lcbxLight.Enabled = p.LightAvailable;
			foreach (string desc in p.EnableDisableCollection)
			{
                this.lcbxLight.AddItem(desc);
			}
			if (p.LightAvailable)
			{
				this.lcbxLight.Text = p.LightDesc;
			}

            // On model 53256, this overrides the humidity checkbox states set earlier. They are
            // enabled only for the external probe and when alarms are on.
            if(p.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                this.chkHumiAlarmH1.Enabled = this.chkHumiAlarmL1.Enabled = ((p.SensorTypeTempDesc == T._("外置"))&& p.AlarmModeTempValue != 0); 
            }
			// If the actual capacity differs from the maximum, the device was set up by cycle in
			// days rather than by interval. Cycle mode is selected and the day count is recovered
			// from p.
			if (p.DeviceCapacityActual != p.DevicerCapacityMax)
			{
				this.rbtnCycle.Checked = true;
				this.cbxCycle.Text = $"{this.GetDaysByInterval(p)}";
			}
		}
	}
}
