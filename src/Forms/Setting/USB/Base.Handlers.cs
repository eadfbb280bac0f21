/*
 * Event handlers and helpers for a USB device settings form. assignmentFromTemplate copies a
 * USBParameters template into the form's controls, and the handlers then filter keystrokes, cap
 * the device name length, keep the layout in shape and re-show the timed start when the time zone
 * changes. btnSave_Click calls ValidateParameters first and calls SaveParameters only when it
 * returns true. travelDescClick and travelDescLeave share the sUser flag, which controls whether a
 * click selects all the description text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Models;
using LanroVel.Utils;
using NLog;
using System.Collections.Generic;

namespace LanroVel.Forms.Setting.USB
{
    public partial class Base : Form
    {
        /// <summary>
        /// Fills the controls from the template's fields. The alarm section depends on
        /// AlarmModeTempValue: 0 only checks the no-alarm radio, 1 fills only the first upper and
        /// lower temperature alarm, and any other value fills three upper and two lower temperature
        /// alarms plus one upper and one lower humidity alarm.
        /// </summary>
        private void assignmentFromTemplate(USBParameters usbTemplate)
        {
            this.txtDeviceName.Text = usbTemplate.DeviceName;
            // An IntervalType of 1 selects the interval radio and loads IntervalValue. Any other
            // value selects cycle mode and shows IntervalDay as combo box text.
            if (1 == usbTemplate.IntervalType)
            {
                this.rbtnInterval.Checked = true;
                this.intervalHMS1.Value = usbTemplate.IntervalValue;
            }
            else
            {
                this.rbtnCycle.Checked = true;
                this.cbxCycle.Text = usbTemplate.IntervalDay.ToString();
            }
            // DelayTimeValue is a count of seconds, which Public.GetDateTimeBySeconds turns into a
            // DateTime for the picker.
            this.dtpStartDelay.Value = Public.GetDateTimeBySeconds(usbTemplate.DelayTimeValue);
            this.lcbxStartMode.Text = usbTemplate.StartModelDesc;
            // The timed start date is loaded only for start mode 2.
            if(2 == usbTemplate.StartModelValue)
            {
                refreshStartTimeText(usbTemplate.TimeZoneDesc);
                this.dtpTimingStart.Value = usbTemplate.TimingStart;
            }
            // The temperature unit comes from Public.Sensor1Unit, not from the template.
            this.lcbxTempUnit.Text = Public.Sensor1Unit;
            this.lcbxAllowCycle.Text = usbTemplate.AllowCycleDesc;
            this.lcbxPauseAllow.Text = usbTemplate.PauseAllowDesc;
            this.lcbxLanguage.Text = usbTemplate.PdfLanguageDesc;
            this.lcbxRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;
            this.lcbxIllumination.Text = usbTemplate.IlluminationDesc;
            // Convert.ToBoolean treats any nonzero value as checked, but the password text is
            // loaded only when the value is exactly 1, so a value of 2 checks the box and leaves
            // the text unchanged.
            this.chkPassword.Checked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            if (1 == usbTemplate.PasswordAllowValue)
            {
                this.txtPassword.Text = usbTemplate.Password;
            }
            this.chkCSV.Checked = Convert.ToBoolean(usbTemplate.CsvAllowValue);
            this.chkStopByButton.Checked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            this.chkStopBySoftware.Checked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);
            this.lcbxTemporaryPdf.Text = usbTemplate.TemporaryPdfDesc;
            this.ludRegulateSensor1.Value = (decimal)usbTemplate.RegulateTValue;
            this.ludRegulateSensor2.Value = (decimal)usbTemplate.RegulateHValue;
            this.lcbxTimeZone.Text = usbTemplate.TimeZoneDesc;
            this.lboxTravelId.Value = usbTemplate.TravelNum;
            this.txtTravelDesc.Text = usbTemplate.TravelDesc;
            // SensorTypeValue is used directly as the list index, so it must lie inside the probe
            // mode list's item range.
            this.lcbxProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;

            if (0 == usbTemplate.AlarmModeTempValue)
            {
                this.rdbNoAlarm.Checked = true;
            }
            else if (1 == usbTemplate.AlarmModeTempValue)
            {
                //单路
                this.rdbSinglAlarm.Checked = true;
                // Single-channel mode clears every alarm checkbox except the first upper and first
                // lower temperature alarm. Its limits are shown as stored, without the
                // unused-value blanking done in the multi-channel branch.
                this.chkTempAlarmH3.Checked = false;
                this.chkTempAlarmH2.Checked = false;
                this.chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                this.chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                this.chkTempAlarmL2.Checked = false;
                this.chkHumiAlarmH1.Checked = false;
                this.chkHumiAlarmL1.Checked = false;
                this.txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                this.txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                this.cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                this.cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                // Stored delays are multiplied by 10 before they go into the control, so a stored
                // 3 becomes 30.
                this.adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0]*10;
                this.adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0]*10;
            }
            else
            {
                this.rdbMultipleAlarm.Checked = true;

                this.chkTempAlarmH3.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                this.chkTempAlarmH2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                this.chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                this.chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                this.chkTempAlarmL2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);
                this.chkHumiAlarmH1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                this.chkHumiAlarmL1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);

                // A limit equal to either of the unused markers from Public.UnsedUpperSensor1 or
                // UnsedLowerSensor1 is shown as an empty box rather than as the marker number. The
                // same test is repeated for each temperature limit below.
                if (usbTemplate.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(usbTemplate)
                   )
                {
                    this.txtTempAlarmValueH3.Text = "";
                }
                else
                {
                    this.txtTempAlarmValueH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();
                }
                if (usbTemplate.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)
                   )
                {
                    this.txtTempAlarmValueH2.Text = "";
                }
                else
                {
                    this.txtTempAlarmValueH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();
                }
                if (usbTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)
                   )
                {
                    this.txtTempAlarmValueH1.Text = "";
                }
                else
                {
                    this.txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                }
                if (usbTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)
                   )
                {
                    this.txtTempAlarmValueL1.Text = "";
                }
                else
                {
                    this.txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                }
                if (usbTemplate.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)
                   )
                {
                    this.txtTempAlarmValueL2.Text = "";
                }
                else
                {
                    this.txtTempAlarmValueL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();
                }
                // Humidity limits are checked against the sensor 2 unused markers instead of the
                // sensor 1 ones.
                if (usbTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate)
                    || usbTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)
                   )
                {
                    this.txtHumiAlarmValueH1.Text = "";
                }
                else
                {
                    this.txtHumiAlarmValueH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();
                }
                if (usbTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate)
                    || usbTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)
                   )
                {
                    this.txtHumiAlarmValueL1.Text = "";
                }
                else
                {
                    this.txtHumiAlarmValueL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();
                }
                // Alarm types and delays are copied for all channels, even when the matching limit
                // box was left blank.
                this.cbxTempAlarmH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                this.cbxTempAlarmH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                this.cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                this.cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                this.cbxTempAlarmL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];
                this.cbxHumiAlarmH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                this.cbxHumiAlarmL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                this.adbTempAlarmDelayH3.Value = usbTemplate.AlarmDelayUpperTempValue[2] * 10;
                this.adbTempAlarmDelayH2.Value = usbTemplate.AlarmDelayUpperTempValue[1] * 10;
                this.adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 10;
                this.adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 10;
                this.adbTempAlarmDelayL2.Value = usbTemplate.AlarmDelayLowerTempValue[1] * 10;
                this.adbHumiAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperHumiValue[0] * 10;
                this.adbHumiAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerHumiValue[0] * 10;
            }
        }

        /// <summary>
        /// Re-shows the timed start in the newly selected zone. The zone value is looked up from
        /// the combo text, and UTCToLocalTime writes the local time for TimingStartUniversal into
        /// tmp through the ref parameter.
        /// </summary>
        private void lcbxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.refreshStartTimeText(this.lcbxTimeZone.Text);
            DateTime tmp = new DateTime();
            this.Parameters.UTCToLocalTime(Convert.ToInt32(this.Parameters.GetTimeZoneValueOrDSC(0, this.lcbxTimeZone.Text)), this.Parameters.TimingStartUniversal, ref tmp);
            this.dtpTimingStart.Value = tmp;
        }

        private void txtPassword_Click(object sender, EventArgs e)
        {
            this.txtPassword.SelectAll();
        }

        private void panel1SizeChanged(object sender, EventArgs e)
        {
            // Aligns the cycle controls at half the panel width plus the password box's left
            // offset, and puts label2 5 pixels to the right of the cycle combo. For example, a
            // panel width of 600 and txtPassword.Left of 120 give left 420, and with an 80-pixel
            // combo label2 goes to 505.
            int left = this.panel1.Width / 2 + this.txtPassword.Left;
            this.rbtnCycle.Left = left;
            this.cbxCycle.Left = left;
            this.lbCycel.Left = left;
            this.label2.Left = this.cbxCycle.Left + this.cbxCycle.Width + 5;
        }

        /// <summary>
        /// 对模板描述进行鼠标单击事件，选择描述信息方便删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void travelDescClick(object sender, EventArgs e)
        {
            // sUser stays true until travelDescLeave clears it, so only the first click after the
            // box gains focus trims the text and selects all of it. Later clicks place the caret
            // normally.
            if (!sUser)
            {
                sUser = true;
                this.txtTravelDesc.Text = this.txtTravelDesc.Text.Trim();
                this.txtTravelDesc.SelectAll();
            }
        }

        private void travelDescLeave(object sender, EventArgs e)
        {
            sUser = false;
        }

        /// <summary>
        /// 过滤模板中的标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void travelDescKeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only ASCII letters, digits, backspace (8), hyphen, comma, period and space.
            // Setting Handled to true drops any other character, including non-ASCII letters.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar >= '0' && e.KeyChar <= '9') ||
                e.KeyChar == 8 ||
                e.KeyChar == '-' || e.KeyChar == ',' ||
                e.KeyChar == '.' || e.KeyChar == ' '
               )
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }    

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A shared numeric-entry filter. A non-digit other than backspace is rejected unless a
            // case below allows it.
            TextBox tb = sender as TextBox;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    case '-':
                        // A minus sign is allowed only with the caret at position 0 and no leading
                        // minus yet, so typing '-' in front of "5" gives "-5".
                        if (tb.SelectionStart == 0 && !tb.Text.StartsWith("-"))
                        {
                            e.Handled = false;
                        }
                        break;
                    case '.':
                        // A decimal point is allowed only after at least one digit and only once,
                        // so "-" followed by '.' and "1.2" followed by '.' are both rejected.
                        if (tb.Text != "" && tb.Text != "-" && !tb.Text.Contains("."))
                        {
                            e.Handled = false;
                        }
                        break;
                    case ',':
                        // A comma is always rejected, and the user is told to use a period as the
                        // decimal separator.
                        Utils.Message.ShowInfo(T._("必须使用 . 作为小数分隔符 "), true);
                        e.Handled = true;
                        break;
                    default:
                        break;
                }
                // Returning here skips the leading-zero check, which applies only to digits.
                return;
            }
            if (e.KeyChar == '0')
            {
                // Blocks a second leading zero by testing the whole text rather than the caret
                // position: "0" or "-0" followed by '0' is rejected, while "10" followed by '0' is
                // allowed.
                if (tb.Text == "0" || tb.Text == "-0")
                {
                    e.Handled = true;
                }
            }
        }      

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception from validation or saving is shown as an error message instead of
            // propagating out of the click handler.
            try
            {
                if (ValidateParameters())
                {
                    SaveParameters();
                }
            }
            catch (Exception ex)
            {
                Utils.Message.ShowError(ex.Message);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void txtDeviceName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // i is the running UTF-8 byte total, and cutIndex counts the characters whose
                // running total stays within 24 bytes.
                int i = 0;
                int cutIndex = 0;
                string text = this.txtDeviceName.Text;
                for (var j = 0; j < text.Length; j++)
                {
                    var chr = text[j];
                    // Each character is counted separately: one byte for ASCII and three for a
                    // typical CJK character.
                    i += Encoding.GetEncoding("utf-8").GetByteCount(chr.ToString());
                    if (i <= 24)
                    {
                        ++cutIndex;
                    } 
                }
                // For example, 10 ASCII characters followed by 5 CJK characters give running
                // totals of 10, 13, 16, 19, 22 and 25. cutIndex ends at 14, so the text is cut to
                // 14 characters (22 bytes) and the caret goes to its end. Setting Text raises
                // TextChanged again, but the shortened text is within the limit, so nothing
                // further changes.
                if(i > 24)
                {
                    this.txtDeviceName.Text = this.txtDeviceName.Text.Remove(cutIndex);
                    this.txtDeviceName.Select(cutIndex, 0);
                }
                
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Keeps any GroupBox wired to this handler at least 400 pixels tall. Setting Height raises
        /// SizeChanged again, but the height is then 400, so the handler does not repeat.
        /// </summary>
        private void GroupBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                GroupBox tmp = sender as GroupBox;
                if(tmp != null)
                {
                    if(tmp.Height<400)
                        tmp.Height = 400;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Sets the start time label to its translated caption. The catch block retries the same
        /// translation if the first attempt throws.
        /// </summary>
        private void refreshStartTimeText(string zoneStr)
        {
            try
            {
                string tmp = T._("启动时间");
                lblStartTime.Text = tmp;

            }
            catch (Exception)
            {
                lblStartTime.Text = T._("启动时间");
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
