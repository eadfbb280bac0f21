using System;
using System.Windows.Forms;
using LanroVel.Utils;
using LanroVel.Models;
using LanroVel.Consts;
using LanroVel.Frames;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        /// <summary>
        /// 语言设置
        /// </summary>
        private void LoadLang()
        {
            // Any exception stops labelling at that point. The labels already set stay, and the
            // rest keep their designer text.
            try
            {
                dtpTimingStart.Format = DateTimePickerFormat.Custom;
                dtpTimingStart.CustomFormat = LanroVel.Consts.Default.DateTimeFormat;
                lbDeviceName.Text = T._("客户名称");
                label3.Text = T._("设备信息");
                lboxSerialId.Caption = T._("序列号");
                rbtnInterval.Text = T._("记录间隔");
                rbtnCycle.Text = T._("记录周期");
                lblStartDelay.Text = T._("启动延时") + " (HH:MM)";
                // The start-time label includes the device's time zone description.
                refreshStartTimeText(Parameters.TimeZoneDesc);
                lblStartTime.Text = T._("定时启动时间");
                lblPassword.Text = T._("设置密码");
                lbCSV.Text = "CSV";
                lboxTravelId.Caption = T._("行程编码");
                lblTravelDesc.Text = T._("行程描述");
                lcbxStartMode.Caption = T._("启动模式");
                lcbxPauseAllow.Caption = T._("允许暂停");
                label5.Text = T._("停止模式");
                chkStopByButton.Text = T._("按键停止");
                chkStopBySoftware.Text = T._("软件停止");
                lcbxProbeMode.Caption = T._("传感器类型");
                lcbxTempUnit.Caption = T._("温度单位");
                lcbxLanguage.Caption = T._("PDF 语言");
                // The caption shows the PC zone, taken from the text inside the parentheses of the
                // local zone's display name.
                lcbxTimeZone.Caption = T._("时区") +  " (" + T._("电脑时区:") +System.TimeZoneInfo.Local.DisplayName.Substring(System.TimeZoneInfo.Local.DisplayName.IndexOf("(") + 1, System.TimeZoneInfo.Local.DisplayName.IndexOf(")")-1) + ")";
                ludRegulateSensor1.Caption = T._("校正") + " (" + Public.Sensor1Name + ")";
                lableProcessBar1.Caption = T._("设备电量");
                lcbxAllowCycle.Caption = T._("循环存储");
                lcbxRepeatedly.Caption = T._("多重启动");
                lcbxIllumination.Caption = T._("光传感器");
                lcbxTemporaryPdf.Caption = T._("临时 PDF");
                ludRegulateSensor2.Caption = T._("校正") + " (" + Public.Sensor2Name + ")";
                rdbNoAlarm.Text = T._("无报警");
                rdbSinglAlarm.Text = T._("单报警");
                rdbMultipleAlarm.Text = T._("多重报警");
                label9.Text = T._("报警");
                lbAlarmValue.Text = T._("报警阈值");
                label7.Text = T._("报警类型");
                label6.Text = T._("报警延时");
                chkTempAlarmH3.Text = T._("高于3:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH2.Text = T._("高于2:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL2.Text = T._("低于2:") + "(" + Public.Sensor1Name + ")";
                chkHumiAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor2Name + ")";
                chkHumiAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor2Name + ")";
                btnSave.Text = T._("保存参数");
                btnExport.Text = T._("导出模板");
                button1.Text = T._("记录器配置文件");
                lcbxKeyTone.Caption = T._("按键提示音");
                lcbxAlarmToneInterval.Caption = T._("声音报警间隔");
                lcbxShortended.Caption = T._("超限后间隔缩短");
                lcbxDisplayTime.Caption = T._("屏幕显示时间");
                lcbxAlarmTone.Caption = T._("声音报警");
                lcbxLight.Caption = T._("背光灯");
                lcbxLEDFlashing.Caption = T._("LED闪烁");
                // These controls always use the English font, whatever the language chosen.
                lbDeviceName.Font = Default.EnFont;
                lcbxKeyTone.Font = Default.EnFont;
                lcbxAlarmToneInterval.Font = Default.EnFont;
                lcbxShortended.Font = Default.EnFont;
                lcbxDisplayTime.Font = Default.EnFont;
                lcbxAlarmTone.Font = Default.EnFont;
                lcbxLight.Font = Default.EnFont;
                label3.Font = Default.EnFont;
                rbtnInterval.Font = Default.EnFont;
                rbtnCycle.Font = Default.EnFont;
                label2.Font = Default.EnFont;
                lbCycel.Font = Default.EnFont;

                lblTravelDesc.Font = Default.EnFont;
                txtTravelDesc.Font = Default.EnFont;
                label5.Font = Default.EnFont;
                chkStopByButton.Font = Default.EnFont;
                chkStopBySoftware.Font = Default.EnFont;

                rdbNoAlarm.Font = Default.EnFont;
                rdbSinglAlarm.Font = Default.EnFont;
                rdbMultipleAlarm.Font = Default.EnFont;
                label9.Font = Default.EnFont;
                lbAlarmValue.Font = Default.EnFont;
                label7.Font = Default.EnFont;
                label6.Font = Default.EnFont;
                chkTempAlarmH3.Font = Default.EnFont;
                txtTempAlarmValueH3.Font = Default.EnFont;
                cbxTempAlarmH3.Font = Default.EnFont;
                chkTempAlarmH2.Font = Default.EnFont;
                txtTempAlarmValueH2.Font = Default.EnFont;
                cbxTempAlarmH2.Font = Default.EnFont;
                chkTempAlarmH1.Font = Default.EnFont;
                txtTempAlarmValueH1.Font = Default.EnFont;
                cbxTempAlarmH1.Font = Default.EnFont;
                chkTempAlarmL1.Font = Default.EnFont;
                txtTempAlarmValueL1.Font = Default.EnFont;
                cbxTempAlarmL1.Font = Default.EnFont;
                chkTempAlarmL2.Font = Default.EnFont;
                txtTempAlarmValueL2.Font = Default.EnFont;
                cbxTempAlarmL2.Font = Default.EnFont;
                chkHumiAlarmH1.Font = Default.EnFont;
                txtHumiAlarmValueH1.Font = Default.EnFont;
                cbxHumiAlarmH1.Font = Default.EnFont;
                chkHumiAlarmL1.Font = Default.EnFont;
                txtHumiAlarmValueL1.Font = Default.EnFont;
                cbxHumiAlarmL1.Font = Default.EnFont;
                btnSave.Font = Default.EnFont;
                btnExport.Font = Default.EnFont;
                button1.Font = Default.EnFont;
                lcbxLEDFlashing.Font = Default.EnFont;
                lboxTravelId.ValueFont = Default.EnFont;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 窗口加载进行的操作
        /// </summary>
        private void Base_Load(object sender, EventArgs e)
        {
            try
            {
                // Labels are set before the splitter is moved. An exception in either is
                // swallowed, so the form still opens.
                LoadLang();
                spcPar.SplitterDistance = 350;//设置分割条的位置
            }
            catch (Exception)
            {
            }
        
        }

        private void IntervalHMS1_Leave(object sender, EventArgs e)
        {
            // An interval of 0 would be rejected on save, so it is reset to 10 s when the box
            // loses focus.
            if (this.intervalHMS1.Value == 0)
            {
                intervalHMS1.Value = 10;
            }
        }

        /// <summary>
        /// 保存设备参数 
        /// </summary>
        /// <returns></returns>
        public bool SaveParameters()
        {
            // The form stays disabled after this call, so whatever handles the save must enable it
            // again.
            Enabled = false;

            // The handler gets the Parameters object filled in by ValidateParameters, plus the
            // argument 0. Call ValidateParameters first.
            EShowSetParameters.Invoke(this.Parameters, 0);

            // The log records model, serial number and both calibration offsets, so a change of
            // calibration can be traced.
            string _log = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
           
            logger.Info(Actions.CONFIGURE_DEVICE, _log);
            return true;
        }

        /// <summary>
        /// 参数合法性验证
        /// </summary>
        /// <returns></returns>
        public bool ValidateParameters()
        {
            // If more than one logger is connected, saving is refused. A null delegate skips this
            // check.
            if (EValidateDeviceCount != null && EValidateDeviceCount.Invoke() > 1)
            {
                Message.ShowError(T._("软件一次只能连接一台记录仪"));
                return false;
            }

            // The serial number shown must still match the connected device. A null delegate skips
            // this check.
            if (EValidateSerialNumber != null && !EValidateSerialNumber.Invoke(lboxSerialId.Value))
            {
                Message.ShowError(T._("序列号异常，请重新连接记录仪"));
                return false;
            }

            // The user confirms here, before any field of Parameters is changed. Answering No
            // leaves the parameters untouched.
            if (Message.ShowWarningQuestion(T._("保存参数将清空已记录数据，是否继续？")) == DialogResult.No)
            {
                return false;
            }

            //设备序列号
            string serialNum = lboxSerialId.Value.Replace("-", "");

            if (!Parameters.SetSerialNum(serialNum))
            {
                Message.ShowInfo(T._("序列号格式错误"), true);
                lboxSerialId.SetFocus();
                return false;
            }
            // A battery value of 2 only warns the user. Saving goes on.
            if (Parameters.BatteryValue == 2)
            {
                Message.ShowInfo(T._("低电压"), true);
            }

            //客户名称
            Parameters.DeviceName = txtDeviceName.Text;
            //行程编码
            Parameters.TravelNum = lboxTravelId.Value;
            //行程描述
            if (txtTravelDesc.Text.Length > 100)
            {
                return false;
            }
            Parameters.TravelDesc = txtTravelDesc.Text.Trim();
            //温度单位

            Parameters.SetTempUnit(lcbxTempUnit.Text);
            //时区
            if (lcbxTimeZone.Text != null)
            {
                // Hour and minute are both parsed from the same combo text. When the text is null,
                // the user is told but validation goes on.
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(lcbxTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(lcbxTimeZone.Text);
            }
            else
            {
                Message.ShowInfo(T._("时区"), true);
            }

           
            Parameters.SetAllowCycle(lcbxAllowCycle.Text);
            Parameters.SetStartMode(lcbxStartMode.Text);
            // The stop flags are stored as 1 or 0 from the check boxes.
            if (chkStopByButton.Checked)
            {
                Parameters.StopModeSetByButtonValue =1 ;
            }
            else
            {
                Parameters.StopModeSetByButtonValue =0 ;
            }
            if (chkStopBySoftware.Checked)
            {
                Parameters.StopModeSetBySoftwareValue=1;
            }
            else
            {
                Parameters.StopModeSetBySoftwareValue=0;
            }
            Parameters.SetRepeatedlyStart(lcbxRepeatedly.Text);
            Parameters.SetIllumination(lcbxIllumination.Text);
            Parameters.SetStopByButton(chkStopByButton.Checked);
            Parameters.StopModeSetBySoftwareValue = 1;
            Parameters.PauseAllowValue = lcbxPauseAllow.SelectedIndex;
            //启动密码
            if (chkPassword.Checked)
            {
                Parameters.PasswordAllowValue = 1;
                //设置密码
                if (txtPassword.Text.Trim().Length != 6)
                {
                    Message.ShowInfo(T._("密码长度至少 {0} 位", 6), true);
                    return false;
                }
                Parameters.Password = txtPassword.Text.Trim();
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
            }
            
            Parameters.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            Parameters.SetSensorType(lcbxProbeMode.Text);
            Parameters.SetPdfLanguage(lcbxLanguage.Text);     

            //定时器启动
            if (lcbxStartMode.SelectedIndex == 2)
            {
                //UTC时间转换为本地时间
                DateTime curTime = new DateTime();
                // The current time is converted to the time zone chosen in the combo box, not the
                // PC's zone, so it compares like with like against the picker value.
                Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, lcbxTimeZone.Text)), DateTime.Now.ToUniversalTime(), ref curTime);

                TimeSpan ts = dtpTimingStart.Value - curTime;
                // The timed start must be more than 60 s after the current time in that zone. A
                // difference of exactly 60 s is still rejected.
                if (ts.TotalSeconds <= 60)
                {
                    Message.ShowInfo(T._("启动时间必须晚于当前时间一分钟"), true);
                    return false;
                }
                //定时启动
                Parameters.TimingStart = dtpTimingStart.Value;
            }
            else if (lcbxStartMode.SelectedIndex == 1)
            {
                //启动延时
                int delayTime = dtpStartDelay.Value.Hour * 360 + dtpStartDelay.Value.Minute*6;
                // delayTime counts 10-second steps: one hour is 3600 s / 10 = 360 and one minute
                // is 60 s / 10 = 6. For example, 01:30 gives 360 + 30 * 6 = 540. The maximum is
                // checked only when the device asks for it.
                if (Parameters.IsCheckDelayTime() && delayTime > Parameters.DelayTimeMaxValue)
                {
                    Message.ShowInfo(string.Format(T._("启动延时时间应小于 {0} 小时"), Parameters.DelayTimeMaxValueDSC), true);
                    return false;
                }
                // DelayTimeValue is written only for start mode 1. Any other mode except mode 2
                // stores 0.
                Parameters.DelayTimeValue = delayTime;
            }
            else
            {
                Parameters.DelayTimeValue = 0;
            }
            // The start mode is set again after the delay or timing start has been handled.
            Parameters.SetStartMode(lcbxStartMode.Text);
            Parameters.SetDisplayTime(lcbxDisplayTime.Text);    

            //记录间隔  10 秒采样一次
            long _tamp = 0;
                _tamp = intervalHMS1.Value;
                // The device samples every 10 s, so any interval under 10 s gives 0 here and is
                // rejected. For example, 5 gives 0 and 25 gives 2.
                long _sample = _tamp / 10;

               
                if (_sample <= 0)
                {
                    Message.ShowInfo(T._("记录间隔错误") + _sample.ToString() + " * 10s", true);
                    return false;
                }

                // The interval is stored in seconds, not in 10-second steps.
                Parameters.IntervalValue = Convert.ToInt32(_tamp);

                // Interval mode uses the full memory. Cycle mode uses provisionalCapacity, which
                // was worked out when the cycle was chosen.
                if (rbtnInterval.Checked)
                {
                    Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;
                }
                else
                {
                    Parameters.DeviceCapacityActual = provisionalCapacity;
                }

            //校正

            Parameters.RegulateTValue = (float)ludRegulateSensor1.Value;
            Parameters.RegulateHValue = (float)ludRegulateSensor2.Value;

            //报警控制
            if (rdbNoAlarm.Checked)
            {
                Parameters.AlarmModeTempValue = 0;

            }
            if (rdbSinglAlarm.Checked)
            {
                Parameters.AlarmModeTempValue = 1;
            
            }
            if (rdbMultipleAlarm.Checked)
            {
                Parameters.AlarmModeTempValue = 2;
            }

            // Each device option is written only when the connected model supports it, and
            // otherwise keeps its earlier value.
            if (Parameters.LightAvailable)
            {
                Parameters.SetLight(lcbxLight.Text);
            }

            if (Parameters.KeyToneAllowAvailable)
            {
                Parameters.SetKeyToneAllow(lcbxKeyTone.Text);
            }

            if (Parameters.AlarmToneAllowAvailable)
            {
                Parameters.SetAlarmToneAllow(lcbxAlarmTone.Text);
                Parameters.SetAlarmToneInerval(lcbxAlarmToneInterval.Text);
            }

            // When the model has no display-time option, the fixed value "15S" is written instead.
            if (Parameters.DispalyTimeAvailable)
            {
                Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            }
            else
            {
                Parameters.SetDisplayTime("15S");
            }

            if (Parameters.IntervalShortenedAvailable)
            {
                Parameters.SetIntervalShortened(lcbxShortended.Text);
            }

            //判断可用状态是否为可用
            if (lcbxLEDFlashing.Enabled)
            {
                Parameters.LEDFlashingValue = lcbxLEDFlashing.SelectedIndex;
            }
            else
            {
                Parameters.LEDFlashingValue = 0;
            }

            //温度
            if (chkTempAlarmH1.Checked)
            {
                // A checked threshold needs both a value and an alarm type. Focus returns to the
                // value box.
                if (this.txtTempAlarmValueH1.Text == string.Empty || this.cbxTempAlarmH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
                Parameters.UpperLimitTempValue[0] = Convert.ToSingle(txtTempAlarmValueH1.Text);
                Parameters.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value;
            }
            else
            {
                // An unchecked threshold gets the out-of-use value from Public, so the device does
                // not alarm on it.
                Parameters.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkTempAlarmH2.Checked)
            {
                if (this.txtTempAlarmValueH2.Text == string.Empty || this.cbxTempAlarmH2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                // H2 must be at least 0.5 above H1. For example, with H1 at 8.0, H2 must be 8.5 or
                // more.
                if ((Convert.ToSingle(txtTempAlarmValueH2.Text) - Convert.ToSingle(txtTempAlarmValueH1.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H2必须比H1高0.5度"), true);
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
                Parameters.UpperLimitTempValue[1] = Convert.ToSingle(txtTempAlarmValueH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value;
            }
            else
            {
                Parameters.UpperLimitTempValue[1] = Public.UnsedUpperSensor2(Parameters);
            }

            if (chkTempAlarmH3.Checked)
            {
                if (this.txtTempAlarmValueH3.Text == string.Empty || this.cbxTempAlarmH3.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                // H3 must be at least 0.5 above H2.
                if ((Convert.ToSingle(txtTempAlarmValueH3.Text) - Convert.ToSingle(txtTempAlarmValueH2.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H3必须比H2高0.5度"), true);
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);
                Parameters.UpperLimitTempValue[2] = Convert.ToSingle(txtTempAlarmValueH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value;
            }
            else
            {
                Parameters.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkTempAlarmL1.Checked)
            {
                if (this.txtTempAlarmValueL1.Text == string.Empty || this.cbxTempAlarmL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
                Parameters.LowerLimitTempValue[0] = Convert.ToSingle(txtTempAlarmValueL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value;
            }
            else
            {
                Parameters.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(Parameters);
            }

            if (chkTempAlarmL2.Checked)
            {
                if (this.txtTempAlarmValueL2.Text == string.Empty || this.cbxTempAlarmL2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueL2.Focus();
                    return false;
                }
                // Lower limits run downward: L2 must be at least 0.5 below L1. For example, with
                // L1 at 2.0, L2 must be 1.5 or less.
                if ((Convert.ToSingle(txtTempAlarmValueL1.Text) - Convert.ToSingle(txtTempAlarmValueL2.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值L1必须比L2高0.5度"), true);
                    txtTempAlarmValueL2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
                Parameters.LowerLimitTempValue[1] = Convert.ToSingle(txtTempAlarmValueL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value;
            }
            else
            {
                Parameters.LowerLimitTempValue[1] = Public.UnsedLowerSensor2(Parameters);
            }

            //湿度
            if (chkHumiAlarmH1.Checked)
            {
                if (this.txtHumiAlarmValueH1.Text == string.Empty || this.cbxHumiAlarmH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtHumiAlarmValueH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
                Parameters.UpperLimitHumiValue[0] = Convert.ToSingle(txtHumiAlarmValueH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value;
            }
            else
            {
                Parameters.UpperLimitHumiValue[0] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkHumiAlarmL1.Checked)
            {
                if (this.txtHumiAlarmValueL1.Text == string.Empty || this.cbxHumiAlarmL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    txtHumiAlarmValueL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);
                Parameters.LowerLimitHumiValue[0] = Convert.ToSingle(txtHumiAlarmValueL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value;
            }
            else
            {
                Parameters.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(Parameters);
            }

            //判断温湿度上下限报警“报警值”是否合法 单报警
            if(rdbSinglAlarm.Checked)
            {
                // A single alarm checks one upper and one lower temperature limit.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, 1, 1))
                {
                    return false;
                }
            }
            else if (rdbMultipleAlarm.Checked)
            {
                int _upperTemp=0;
                int _lowerTemp=0;
                int _upperHumi=0;

                if (chkTempAlarmH1.Checked)
                {
                    _upperTemp++;
                }
                if (chkTempAlarmH2.Checked)
                {
                    _upperTemp++;
                }
                if (chkTempAlarmH3.Checked)
                {
                    _upperTemp++;
                }
                if (chkTempAlarmL1.Checked)
                {
                    _lowerTemp++;
                }
                if (chkTempAlarmL2.Checked)
                {
                    _lowerTemp++;
                }
                if (chkHumiAlarmH1.Checked)
                {
                    _upperHumi++;
                }
                if (chkHumiAlarmL1.Checked)
                {
                    _upperHumi++;
                }

                // A multiple alarm needs at least one upper and one lower temperature limit
                // checked.
                if (_upperTemp < 1 || _lowerTemp < 1 )
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    return false;
                }

                // Only as many slots as are checked are validated, counted from the first slot.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, _upperTemp, _lowerTemp))
                {
                    return false;
                }

                // The humidity pair is checked only when H1 is checked. Toggling one humidity
                // limit also toggles the other.
                if (chkHumiAlarmH1.Checked)
                {
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0], Parameters.LowerLimitHumiValue[0]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Turns a cycle text in days into an interval value. The "天" or "days" suffix is removed
        /// first, and an empty result gives 0.
        /// </summary>
        private int GetIntervalByDays(string days)
        {
            days = days.Replace("天", ""); //for zh-cn language
            days = days.Replace("days", ""); //for en-us language
            if (days == "")
            {
                return 0;
            }

            // int.Parse throws on any other leftover text. A number not in the table gives 1.
            switch (int.Parse(days))
            {
                case 6:
                    return 1;
                case 15:
                    return 1;
                case 30:
                    return 2;
                case 60:
                    return 3;
                case 90:
                    return 5;
                case 120:
                    return 6;
                case 150:
                    return 10;
                case 180:
                    return 12;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Goes the other way, from interval to days. IntervalValue / 60 gives the case key, so 120
        /// gives 2, which is 15 days at capacity 16000.
        /// </summary>
        private int GetDaysByInterval(USBParameters p)
        {
            int _interval = p.IntervalValue/60;

            // Each maximum capacity has its own table.
            if (p.DevicerCapacityMax == 16000)
            {
                switch (_interval)
                {
                    case 1:
                        return 6;
                    case 2:
                        return 15;
                    case 3:
                        return 30;
                    case 6:
                        return 60;
                    case 10:
                        return 90;
                    case 12:
                        return 120;
                    case 15:
                        return 150;
                    case 18:
                        return 180;
                    default:
                        return 6;
                }
            }
            if (p.DevicerCapacityMax == 32000)
            {
                switch (_interval)
                {
                    // In this table the same interval can mean different cycles. The actual
                    // capacity set when the cycle was chosen tells them apart, and an unknown
                    // capacity falls back to the first cycle of that case.
                    case 1:
                        if (p.DeviceCapacityActual == 8641)
                        {
                            return 6;
                        }
                        else if (p.DeviceCapacityActual == 21601)
                        {
                            return 15;
                        }
                        else
                        {
                            return 6;
                        }
                    case 2:
                        return 30;
                    case 3:
                        return 60;
                    case 5:
                        return 90;
                    case 6:
                        return 120;
                    case 8:
                        return 150;
                    case 9:
                        return 180;
                    default:
                        return 6;
                }
            }
            else
            {
                switch (_interval)
                {
                    case 1:
                        if (p.DeviceCapacityActual == 8641)
                        {
                            return 6;
                        }
                        else if (p.DeviceCapacityActual == 21601)
                        {
                            return 15;
                        }
                        else if (p.DeviceCapacityActual == 43201)
                        {
                            return 30;
                        }
                        else if (p.DeviceCapacityActual == 86401)
                        {
                            return 60;
                        }
                        else
                        {
                            return 6;
                        }
                    case 2:
                        if (p.DeviceCapacityActual == 64801)
                        {
                            return 90;
                        }
                        else if (p.DeviceCapacityActual == 86401)
                        {
                            return 120;
                        }
                        else 
                        {
                            return 90;
                        }
                    case 3:
                        if (p.DeviceCapacityActual == 72001)
                        {
                            return 150;
                        }
                        else if (p.DeviceCapacityActual == 86401)
                        {
                            return 180;
                        }
                        else 
                        {
                            return 150;
                        }
                    default:
                        return 6;
                }
            }
        }
        /// <summary>
        /// Disabling a threshold also clears its value, type and delay, so an old value is never
        /// saved.
        /// </summary>
        private void DisableTempAlarmH3()
        {
            txtTempAlarmValueH3.Enabled = false;
            txtTempAlarmValueH3.Text = string.Empty;
            cbxTempAlarmH3.Enabled = false;
            cbxTempAlarmH3.SelectedIndex = 0;
            adbTempAlarmDelayH3.Enabled = false;
            adbTempAlarmDelayH3.Value = 0;
        }

        private void EnableTempAlarmH3()
        {
            txtTempAlarmValueH3.Enabled = true;
            cbxTempAlarmH3.Enabled = true;
            adbTempAlarmDelayH3.Enabled = true;
        }

        private void DisableTempAlarmH2()
        {
            txtTempAlarmValueH2.Enabled = false;
            txtTempAlarmValueH2.Text = string.Empty;
            cbxTempAlarmH2.Enabled = false;
            cbxTempAlarmH2.SelectedIndex = 0;
            adbTempAlarmDelayH2.Enabled = false;
            adbTempAlarmDelayH2.Value = 0;
        }

        private void EnableTempAlarmH2()
        {
            txtTempAlarmValueH2.Enabled = true;
            cbxTempAlarmH2.Enabled = true;
            adbTempAlarmDelayH2.Enabled = true;
        }

        private void DisableTempAlarmH1()
        {
            txtTempAlarmValueH1.Enabled = false;
            txtTempAlarmValueH1.Text = string.Empty;
            cbxTempAlarmH1.Enabled = false;
            cbxTempAlarmH1.SelectedIndex = 0;
            adbTempAlarmDelayH1.Enabled = false;
            adbTempAlarmDelayH1.Value = 0;

        }

        private void EnableTempAlarmH1()
        {
            txtTempAlarmValueH1.Enabled = true;
            cbxTempAlarmH1.Enabled = true;
            adbTempAlarmDelayH1.Enabled = true;

        }

        private void DisableTempAlarmL1()
        {
            txtTempAlarmValueL1.Enabled = false;
            txtTempAlarmValueL1.Text = string.Empty;
            cbxTempAlarmL1.Enabled = false;
            cbxTempAlarmL1.SelectedIndex = 0;
            adbTempAlarmDelayL1.Enabled = false;
            adbTempAlarmDelayL1.Value = 0;
        }

        private void EnableTempAlarmL1()
        {
            txtTempAlarmValueL1.Enabled = true;
            cbxTempAlarmL1.Enabled = true;
            adbTempAlarmDelayL1.Enabled = true;
        }

        private void DisableTempAlarmL2()
        {
            txtTempAlarmValueL2.Enabled = false;
            txtTempAlarmValueL2.Text = string.Empty;
            cbxTempAlarmL2.Enabled = false;
            cbxTempAlarmL2.SelectedIndex = 0;
            adbTempAlarmDelayL2.Enabled = false;
            adbTempAlarmDelayL2.Value = 0;
        }

        private void EnableTempAlarmL2()
        {
            txtTempAlarmValueL2.Enabled = true;
            cbxTempAlarmL2.Enabled = true;
            adbTempAlarmDelayL2.Enabled = true;
        }

        /// <summary>
        /// 禁用湿度L1
        /// </summary>
        private void DisableHumiAlarmL1()
        {
            txtHumiAlarmValueL1.Enabled = false;
            txtHumiAlarmValueL1.Text = string.Empty;
            cbxHumiAlarmL1.Enabled = false;
            cbxHumiAlarmL1.SelectedIndex = 0;
            adbHumiAlarmDelayL1.Enabled = false;
            adbHumiAlarmDelayL1.Value = 0;
            // The humidity limits are switched as a pair: this unchecks H1 as well.
            chkHumiAlarmH1.Checked = false;
        }

        /// <summary>
        /// 启用湿度L1
        /// </summary>
        private void EnableHumiAlarmL1()
        {
            txtHumiAlarmValueL1.Enabled = true;
            cbxHumiAlarmL1.Enabled = true;
            adbHumiAlarmDelayL1.Enabled = true;
            // Enabling L1 checks H1 too, keeping the two humidity limits together.
            chkHumiAlarmH1.Checked = true;
        }

        private void DisableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = false;
            txtHumiAlarmValueH1.Text = string.Empty;
            cbxHumiAlarmH1.Enabled = false;
            cbxHumiAlarmH1.SelectedIndex = 0;
            adbHumiAlarmDelayH1.Enabled = false;
            adbHumiAlarmDelayH1.Value = 0;
            // Both humidity boxes are cleared, so neither stays checked alone.
            chkHumiAlarmL1.Checked = false;
            chkHumiAlarmH1.Checked = false;
        }

        private void EnableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = true;
            cbxHumiAlarmH1.Enabled = true;
            adbHumiAlarmDelayH1.Enabled = true;
            // Enabling H1 checks L1 too, keeping the two humidity limits together.
            chkHumiAlarmL1.Checked = true;
        }

        private void passwordCheckedChanged(object sender, EventArgs e)
        {
            // The password box can be edited only while the password option is checked.
            txtPassword.Enabled = chkPassword.Checked;
        }
  
        #region 记录间隔和记录周期之间的切换
        /// <summary>
        /// 切换记录间隔和记录周期
        /// </summary>
        private void rbtnInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnInterval.Checked)
            {
                // In interval mode the interval is typed in and the cycle list is hidden.
                intervalHMS1.Enabled = true;
                cbxCycle.Visible = false;
                lbCycel.Visible = true;
                label2.Visible  = false;
            }
            else
            {
                // The cycle is worked out before the interval box is locked, so the capacity for
                // cycle mode is ready.
                recordCycle();
                intervalHMS1.Enabled = false;
                cbxCycle.Visible = true;
                lbCycel.Visible = false;
                label2.Visible = true;
            }
        }

        #endregion

        private void tempAlarmH3CheckedChanged(object sender, EventArgs e)
        {
            // H3 fields are enabled only while H3 is checked.
            if (chkTempAlarmH3.Checked)
            {
                EnableTempAlarmH3();
            }
            else
            {
                DisableTempAlarmH3();
            }
        }

        private void tempAlarmH2CheckedChanged(object sender, EventArgs e)
        {
            // H3 can only be used while H2 is checked, which keeps the thresholds in order H1 < H2
            // < H3.
            if (chkTempAlarmH2.Checked)
            {
                EnableTempAlarmH2();
                chkTempAlarmH3.Enabled = true;
            }
            else
            {
                // Unchecking H2 also unchecks, locks and clears H3, so H3 is never saved without
                // H2.
                DisableTempAlarmH2();
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();
            }
        }
    }
}
