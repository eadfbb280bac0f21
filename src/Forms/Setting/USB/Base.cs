using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Utils;
using NLog;
using LanroVel.Consts;
namespace LanroVel.Forms.Setting.USB
{
    public partial class Base : Form
    {
        /// <summary>
        /// 强制控件语言显示
        /// </summary>
        private void LoadLang()
        {
            try
            {
                // A custom format lets the start time picker use the application's date and time
                // format instead of the system one.
                dtpTimingStart.Format = DateTimePickerFormat.Custom;
                dtpTimingStart.CustomFormat = LanroVel.Consts.Default.DateTimeFormat;
                gbDevice.Text = T._("设备信息");
                gbOperate.Text = T._("操作设置");
                gbRecord.Text = T._("记录设置");
                gbOther.Text = T._("其他设置");
                lbDeviceName.Text = T._("设备名称");
                lboxSerialId.Caption = T._("序列号");
                rbtnInterval.Text = T._("记录间隔");//采样间隔时间
                rbtnCycle.Text = T._("记录周期");
                // The delay picker shows hours and minutes only, matching the 10-second unit
                // conversion done during validation.
                lblStartDelay.Text = T._("启动延时") + " (HH:MM)";
                // The start time label includes the device time zone, so it is built by a helper
                // instead of set directly.
                refreshStartTimeText(Parameters.TimeZoneDesc);
                lblPassword.Text = T._("设置密码");
                lbCSV.Text = "CSV";//显示CSV文件直接导出
                lboxTravelId.Caption = T._("行程编码");//行程ID
                lblTravelDesc.Text = T._("行程描述");//行程描述
                lcbxStartMode.Caption = T._("启动模式");
                lcbxPauseAllow.Caption = T._("允许暂停");//暂停记录
                label5.Text = T._("停止模式");
                chkStopByButton.Text = T._("按键停止");
                chkStopBySoftware.Text = T._("软件停止");
                lcbxProbeMode.Caption = T._("传感器类型");//探头类型
                lcbxTempUnit.Caption = T._("温度单位");//温度单位
                lcbxLanguage.Caption = T._("PDF 语言");//PDF开关
                lcbxTimeZone.Caption = T._("时区") + " (" + T._("电脑时区:") + TimeZoneInfo.Local.DisplayName.Substring(TimeZoneInfo.Local.DisplayName.IndexOf("(") + 1, TimeZoneInfo.Local.DisplayName.IndexOf(")") - 1) + ")"; ;//时区
                ludRegulateSensor1.Caption = T._("校正") + " (" + LanroVel.Consts.Public.Sensor1Name + ")";//温度校正
                lableProcessBar1.Caption = T._("设备电量");//电池电量
                lcbxAllowCycle.Caption = T._("循环存储");//循环存储
                lcbxRepeatedly.Caption = T._("多重启动");//多重启动
                lcbxIllumination.Caption = T._("光传感器");//光传感器
                lcbxTemporaryPdf.Caption = T._("临时 PDF");//临时PDF
                ludRegulateSensor2.Caption = T._("校正") + " (" + LanroVel.Consts.Public.Sensor2Name + ")";
                rdbNoAlarm.Text = T._("无报警");//无报警
                rdbSinglAlarm.Text = T._("单报警");//单报警
                rdbMultipleAlarm.Text = T._("多重报警");//多重报警
                label9.Text = T._("报警");
                lbAlarmValue.Text = T._("报警阈值");//报警阀值
                label7.Text = T._("报警类型");
                label6.Text = T._("报警延时");
                chkTempAlarmH3.Text = T._("高于3:") + "(" + LanroVel.Consts.Public.Sensor1Name + ")";
                chkTempAlarmH2.Text = T._("高于2:") + "(" + LanroVel.Consts.Public.Sensor1Name + ")";
                chkTempAlarmH1.Text = T._("高于1:") + "(" + LanroVel.Consts.Public.Sensor1Name + ")";
                chkTempAlarmL1.Text = T._("低于1:") + "(" + LanroVel.Consts.Public.Sensor1Name + ")";
                chkTempAlarmL2.Text = T._("低于2:") + "(" + LanroVel.Consts.Public.Sensor1Name + ")";
                chkHumiAlarmH1.Text = T._("高于1:") + "(" + LanroVel.Consts.Public.Sensor2Name + ")";
                chkHumiAlarmL1.Text = T._("低于1:") + "(" + LanroVel.Consts.Public.Sensor2Name + ")";

                btnSave.Text = T._("保存参数");//保存配置
                btnExport.Text = T._("导出模板");//导出模板
                button1.Text = T._("插入模板");//插入模板
                lcbxKeyTone.Caption = T._("按键提示音");//按键提示音
                lcbxAlarmToneInterval.Caption = T._("声音报警间隔");//声音报警间隔
                lcbxShortended.Caption = T._("超限后间隔缩短");//超限后间隔缩短
                lcbxDisplayTime.Caption = T._("屏幕显示时间");//屏幕显示时间
                lcbxAlarmTone.Caption = T._("声音报警");//声音报警
                lcbxLight.Caption = T._("背光灯");//背光灯

                //20160504添加
                //添加文本框中的英文语言的字体设置
                lbDeviceName.Font = LanroVel.Consts.Default.EnFont;
                // These controls get the shared font so that translated text renders consistently.
                lcbxKeyTone.Font = LanroVel.Consts.Default.EnFont;
                lcbxAlarmToneInterval.Font = LanroVel.Consts.Default.EnFont;
                lcbxShortended.Font = LanroVel.Consts.Default.EnFont;
                lcbxDisplayTime.Font = LanroVel.Consts.Default.EnFont;
                lcbxAlarmTone.Font = LanroVel.Consts.Default.EnFont;
                lcbxLight.Font = LanroVel.Consts.Default.EnFont;
                rbtnInterval.Font = LanroVel.Consts.Default.EnFont;
                rbtnCycle.Font = LanroVel.Consts.Default.EnFont;
                label2.Font = LanroVel.Consts.Default.EnFont;
                lbCycel.Font = LanroVel.Consts.Default.EnFont;
                lblTravelDesc.Font = LanroVel.Consts.Default.EnFont;
                txtTravelDesc.Font = LanroVel.Consts.Default.EnFont;
                label5.Font = LanroVel.Consts.Default.EnFont;
                chkStopByButton.Font = LanroVel.Consts.Default.EnFont;
                chkStopBySoftware.Font = LanroVel.Consts.Default.EnFont;
                rdbNoAlarm.Font = LanroVel.Consts.Default.EnFont;
                rdbSinglAlarm.Font = LanroVel.Consts.Default.EnFont;
                rdbMultipleAlarm.Font = LanroVel.Consts.Default.EnFont;
                label9.Font = LanroVel.Consts.Default.EnFont;
                lbAlarmValue.Font = LanroVel.Consts.Default.EnFont;
                label7.Font = LanroVel.Consts.Default.EnFont;
                label6.Font = LanroVel.Consts.Default.EnFont;
                chkTempAlarmH3.Font = LanroVel.Consts.Default.EnFont;
                txtTempAlarmValueH3.Font = LanroVel.Consts.Default.EnFont;
                cbxTempAlarmH3.Font = LanroVel.Consts.Default.EnFont;
                chkTempAlarmH2.Font = LanroVel.Consts.Default.EnFont;
                txtTempAlarmValueH2.Font = LanroVel.Consts.Default.EnFont;
                cbxTempAlarmH2.Font = LanroVel.Consts.Default.EnFont;
                chkTempAlarmH1.Font = LanroVel.Consts.Default.EnFont;
                txtTempAlarmValueH1.Font = LanroVel.Consts.Default.EnFont;
                cbxTempAlarmH1.Font = LanroVel.Consts.Default.EnFont;
                chkTempAlarmL1.Font = LanroVel.Consts.Default.EnFont;
                txtTempAlarmValueL1.Font = LanroVel.Consts.Default.EnFont;
                cbxTempAlarmL1.Font = LanroVel.Consts.Default.EnFont;
                chkTempAlarmL2.Font = LanroVel.Consts.Default.EnFont;
                txtTempAlarmValueL2.Font = LanroVel.Consts.Default.EnFont;
                cbxTempAlarmL2.Font = LanroVel.Consts.Default.EnFont;
                chkHumiAlarmH1.Font = LanroVel.Consts.Default.EnFont;
                txtHumiAlarmValueH1.Font = LanroVel.Consts.Default.EnFont;
                cbxHumiAlarmH1.Font = LanroVel.Consts.Default.EnFont;
                chkHumiAlarmL1.Font = LanroVel.Consts.Default.EnFont;
                txtHumiAlarmValueL1.Font = LanroVel.Consts.Default.EnFont;
                cbxHumiAlarmL1.Font = LanroVel.Consts.Default.EnFont;
                btnSave.Font = LanroVel.Consts.Default.EnFont;
                btnExport.Font = LanroVel.Consts.Default.EnFont;
                button1.Font = LanroVel.Consts.Default.EnFont;
            }
            catch (System.Exception) { }
        }

        private void Base_Load(object sender, EventArgs e)
        {
            try
            {
                // Language and fonts are applied on load so that controls show the current
                // language even if the designer text differs.
                LoadLang();
                // The splitter is set after the labels are filled.
                spcPar.SplitterDistance = 350;
            }
            catch (System.Exception) { }
        }
        //20160504添加结束

        //20160508添加开始
        #region 设置记录间隔，记录间隔，记录周期等
        private void IntervalHMS1_Leave(object sender, EventArgs e)
        {
            // A zero interval is replaced with 10 when the control loses focus, so the interval
            // check in ValidateParameters never starts from zero.
            if (intervalHMS1.Value == 0)
            {


                intervalHMS1.Value =10;
            }
        }

        #endregion
        #region 保存配置参数
        /// <summary>
        /// 保存配置参数
        /// </summary>
        /// <returns></returns>
        public bool SaveParameters()
        {
            // The form is disabled before the settings are handed on, so the user cannot edit
            // while the device is being written.
            this.Enabled = false;
            EShowSetParameters.Invoke(Parameters,0);
            // The log entry records the model, the serial number and both calibration values for
            // the configuration.
            string message = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, message);
            return true;
        }
        #endregion
        #region 获取配置界面的参数
        /// <summary>
        /// 获取配置界面的参数
        /// </summary>
        public bool ValidateParameters()
        {

            // Dashes are stripped before the serial number is parsed. The field may show a grouped
            // form, while the device value has none.
            string temp = lboxSerialId.Value.Replace("-", "");
            if (!Parameters.SetSerialNum(temp))
            {
                Utils.Message.ShowInfo(T._("序列号格式错误"), true);
                lboxSerialId.SetFocus();
                return false;
            }
            // A battery value of 2 only warns and does not stop validation.
            if (Parameters.BatteryValue == 2)//如果低电压
            {
                Utils.Message.ShowInfo(T._("低电压"), true);
            }
            
            Parameters.DeviceName = txtDeviceName.Text;
            Parameters.TravelNum = lboxTravelId.Value;
            // Trip descriptions longer than 100 characters stop validation without a message. The
            // length is measured before trimming.
            if (txtTravelDesc.Text.Length>100) {
                return false;
            }
            Parameters.TravelDesc = txtTravelDesc.Text.Trim();
            Parameters.SetTempUnit(lcbxTempUnit.Text);
            #region 设置时区值
            if (lcbxTimeZone.Text != null)
            {
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(lcbxTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(lcbxTimeZone.Text);
            }
            else
            {
                Utils.Message.ShowInfo(T._("时区"), true);
            }
            #endregion
            #region 循环存储值
            Parameters.SetAllowCycle(lcbxAllowCycle.Text);
            #endregion
            #region 设置启动模式值
            Parameters.SetStartMode(lcbxStartMode.Text);
            #endregion
            #region 设置按键停止模式
            if (chkStopByButton.Checked)
            {
                Parameters.StopModeSetByButtonValue = 1;
            }
            else
            {
                Parameters.StopModeSetByButtonValue = 0;
            }
            #endregion
            #region 设置软件停止模式
            if (chkStopBySoftware.Checked)
            {
                Parameters.StopModeSetBySoftwareValue = 1;
            }
            else
            {
                Parameters.StopModeSetBySoftwareValue = 0;
            }
            #endregion
            #region 设置多重启动选项
            Parameters.SetRepeatedlyStart(lcbxRepeatedly.Text);
            #endregion
            #region 设置光传感器选项
            Parameters.SetIllumination(lcbxIllumination.Text);
            #endregion
            #region 设置允许按键停止
            Parameters.SetStopByButton(chkStopByButton.Checked);
            #endregion
            #region 设置允许软件停止
            Parameters.StopModeSetBySoftwareValue = 1;
            #endregion
            #region 设置允许暂停选项
            Parameters.PauseAllowValue = lcbxPauseAllow.SelectedIndex;
            #endregion
            #region 设置允许密码
            if (chkPassword.Checked)
            {
                Parameters.PasswordAllowValue = 1;
                // The password must be exactly 6 characters after trimming, both shorter and
                // longer are rejected.
                if (txtPassword.Text.Trim().Length != 6)
                {
                    Utils.Message.ShowInfo(T._("密码长度至少 {0} 位", 6), true);
                    return false;
                }


                Parameters.Password = txtPassword.Text.Trim();
               
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
            }
            Parameters.CsvAllowValue = Convert.ToInt16(chkCSV.Checked);
            #endregion
            #region 设置临时PDF选项
            Parameters.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            #endregion
            #region 设置传感器类型
            Parameters.SetSensorType(lcbxProbeMode.Text);
            #endregion
            #region 设置PDF自动输出
            Parameters.SetPdfLanguage(lcbxLanguage.Text);
            #endregion
            #region 启动时间
            if (lcbxStartMode.SelectedIndex == 2)
            {
                DateTime timestampStart;
                timestampStart = new DateTime();
                Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0,lcbxTimeZone.Text)), DateTime.Now.ToUniversalTime(), ref timestampStart);
                TimeSpan interval = dtpTimingStart.Value - timestampStart;
                // The chosen start time is compared with the current time converted to the
                // selected device time zone, not the PC's zone. It must be more than 60 seconds
                // ahead. Exactly 60 seconds, or any earlier time, is rejected.
                if (interval.TotalSeconds <= 60)
                {
                    Utils.Message.ShowInfo(T._("启动时间必须晚于当前时间一分钟"), true);
                    return false;
                }
                Parameters.TimingStart = dtpTimingStart.Value;
            }


            #endregion

            #region 延时启动
            else if (lcbxStartMode.SelectedIndex == 1)
            {
                // The delay is stored in 10-second units, so an hour counts 360 and a minute
                // counts 6. For example, 01:30 gives 1*360 + 30*6 = 540.
                int ta3 = dtpStartDelay.Value.Hour * 360 + dtpStartDelay.Value.Minute * 6;
                Parameters.DelayTimeValue = ta3;
            }
                else
                {
                    Parameters.DelayTimeValue = 0;
                }
            #endregion
            #region 设置启动模式值
            Parameters.SetStartMode(lcbxStartMode.Text);
            #endregion
            #region 设置显示时间
            Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            #endregion
            #region 记录间隔值
            long ta1 = 0;

            
                
                ta1 = intervalHMS1.Value;
            // The interval is counted in 10-second steps. Any value below 10, such as 5, gives 5 /
            // 10 = 0 and is rejected with the step count shown in the message.
            long ta2 = ta1 / 10;
            if (ta2 <= 0)
            {
                Utils.Message.ShowInfo(T._("记录间隔错误") + ta2.ToString() + " * 10s", true);
                return false;
            }
            // The full interval value is stored, not the 10-second step count used in the check
            // above.
            Parameters.IntervalValue = System.Convert.ToInt32(ta1);
            if (rbtnInterval.Checked)//如果选中间隔记录方式
            {
                // In interval mode the full device capacity is used. In cycle mode the capacity
                // comes from the cycle choice.
                Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;
            }
            else
            {
                Parameters.DeviceCapacityActual = provisionalCapacity;
            }
            #endregion

            #region 设置校正值
            Parameters.RegulateTValue = (float)ludRegulateSensor1.Value;
            Parameters.RegulateHValue = (float)ludRegulateSensor2.Value;
            #endregion

            #region 设置报警模式值
            // Only one radio button can be checked at a time, so exactly one of these sets the
            // alarm mode.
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
            #endregion
            #region 可选设置
            #region 设置背光灯显示
            if (Parameters.LightAvailable)
            {
                Parameters.SetLight(lcbxLight.Text);
            }
            #endregion
            #region 设置按键提示音
            if (Parameters.KeyToneAllowAvailable)
            {
                Parameters.SetKeyToneAllow(lcbxKeyTone.Text);
            }
            #endregion
            #region 设置声音报警
            if (Parameters.AlarmToneAllowAvailable)
            {
                Parameters.SetAlarmToneAllow(lcbxAlarmTone.Text);
                Parameters.SetAlarmToneInerval(lcbxAlarmToneInterval.Text);
            }
            #endregion
            #region 设置屏幕显示时间
            if (Parameters.DispalyTimeAvailable)
            {
                Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            }
            else
            {
                // Models without a display time option always get "15S".
                Parameters.SetDisplayTime("15S");//默认值
            }
            #endregion
            #region 设置超限间隔缩短
            if (Parameters.IntervalShortenedAvailable)
            {
                Parameters.SetIntervalShortened(lcbxShortended.Text);
            }
            #endregion
            #endregion
            #region 设置报警上限
            //温度报警上限1
            if (chkTempAlarmH1.Checked)
            {
                // A checked limit needs both a value and a type. An empty field stops validation
                // and puts focus on the value box.
                if (txtTempAlarmValueH1.Text == string.Empty
                    || cbxTempAlarmH1.Text == string.Empty || !IsAlarmNumber(txtTempAlarmValueH1.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH1.Focus();
                    return false;
                }
                // The alarm type is written before the limit value and its delay, and only for
                // checked limits.
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
                // Convert.ToSingle throws on non-numeric text, which the check above rejects first.
                Parameters.UpperLimitTempValue[0] = System.Convert.ToSingle(txtTempAlarmValueH1.Text);
                Parameters.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value;
            }
            else
            {
                // Unchecked limits are filled with a per-model unused value rather than left as
                // before, so stale thresholds do not reach the device.
                Parameters.UpperLimitTempValue[0] = LanroVel.Consts.Public.UnsedUpperSensor1(Parameters);
            }
            //温度报警上限2
            if (chkTempAlarmH2.Checked)
            {
                if (txtTempAlarmValueH2.Text == string.Empty
                    || cbxTempAlarmH2.Text == string.Empty || !IsAlarmNumber(txtTempAlarmValueH2.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                // H2 must be at least 0.5 degrees above H1. For example, H1 = 30 lets H2 be 30.5
                // or higher, while 30.4 is rejected. H1 is always set here, because checking H2
                // requires H1 to be checked.
                if (System.Convert.ToSingle(txtTempAlarmValueH2.Text) - System.Convert.ToSingle(txtTempAlarmValueH1.Text) < 0.5)
                {
                    Utils.Message.ShowInfo(T._("报警值H2必须比H1高0.5度"), true);
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
                Parameters.UpperLimitTempValue[1] = System.Convert.ToSingle(txtTempAlarmValueH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value;
            }
            else
            {
                Parameters.UpperLimitTempValue[1] = LanroVel.Consts.Public.UnsedUpperSensor2(Parameters);
            }
            //温度报警上限3
            if (chkTempAlarmH3.Checked)
            {
                if (txtTempAlarmValueH3.Text == string.Empty
                    || cbxTempAlarmH3.Text == string.Empty || !IsAlarmNumber(txtTempAlarmValueH3.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                // H3 must be at least 0.5 degrees above H2. H2 is set whenever H3 is checked.
                if (System.Convert.ToSingle(txtTempAlarmValueH3.Text) - System.Convert.ToSingle(txtTempAlarmValueH2.Text) < 0.5)
                {
                    Utils.Message.ShowInfo(T._("报警值H3必须比H2高0.5度"), true);
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);

                Parameters.UpperLimitTempValue[2] = System.Convert.ToSingle(txtTempAlarmValueH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value;
            }
            else
            {

                Parameters.UpperLimitTempValue[2] = LanroVel.Consts.Public.UnsedUpperSensor1(Parameters);
            }
            #endregion
            #region 设置报警下限
            //温度报警下限1
            if (chkTempAlarmL1.Checked)
            {
                if (txtTempAlarmValueL1.Text == string.Empty
                    || cbxTempAlarmL1.Text == string.Empty || !IsAlarmNumber(txtTempAlarmValueL1.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueL1.Focus();
                    return false;
                };
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
                Parameters.LowerLimitTempValue[0] = System.Convert.ToSingle(txtTempAlarmValueL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value;
            }
            else
            {
                Parameters.LowerLimitTempValue[0] = LanroVel.Consts.Public.UnsedLowerSensor1(Parameters);
            }
            //温度报警下限2
            if (chkTempAlarmL2.Checked)
            {
                if (txtTempAlarmValueL2.Text == string.Empty
                    || cbxTempAlarmL2.Text == string.Empty || !IsAlarmNumber(txtTempAlarmValueL2.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtTempAlarmValueL2.Focus();
                    return false;
                }
                // For the lower limits the order is reversed: L1 must be at least 0.5 degrees
                // above L2. For example, L1 = 2 allows L2 = 1.5 or lower.
                if (System.Convert.ToSingle(txtTempAlarmValueL1.Text) - System.Convert.ToSingle(txtTempAlarmValueL2.Text) < 0.5)
                {
                    Utils.Message.ShowInfo(T._("报警值L1必须比L2高0.5度"), true);
                    txtTempAlarmValueL2.Focus();
                    return false;
                }

                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
                Parameters.LowerLimitTempValue[1] = System.Convert.ToSingle(txtTempAlarmValueL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value;
            }
            else
            {
                Parameters.LowerLimitTempValue[1] = LanroVel.Consts.Public.UnsedLowerSensor2(Parameters);
            }
            #endregion
            #region 报警上限
            //湿度报警上限1
            if (chkHumiAlarmH1.Checked)
            {
                if (txtHumiAlarmValueH1.Text == string.Empty
                    || cbxHumiAlarmH1.Text == string.Empty || !IsAlarmNumber(txtHumiAlarmValueH1.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtHumiAlarmValueH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
                Parameters.UpperLimitHumiValue[0] = System.Convert.ToSingle(txtHumiAlarmValueH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value;

            }
            else
            {

                Parameters.UpperLimitHumiValue[0] = LanroVel.Consts.Public.UnsedUpperSensor1(Parameters);
            }
            #endregion
            #region 报警下限
            //湿度报警下限1
            if (chkHumiAlarmL1.Checked)
            {
                if (txtHumiAlarmValueL1.Text == string.Empty
                    || cbxHumiAlarmL1.Text == string.Empty || !IsAlarmNumber(txtHumiAlarmValueL1.Text))
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    txtHumiAlarmValueL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);
                Parameters.LowerLimitHumiValue[0] = System.Convert.ToSingle(txtHumiAlarmValueL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value;
            }
            else
            {

                Parameters.LowerLimitHumiValue[0] = LanroVel.Consts.Public.UnsedLowerSensor2(Parameters);
            }
            #endregion
            #region 检测温度是否合法
            if (rdbSinglAlarm.Checked)
            {
                // Single alarm mode checks only the first upper and the first lower temperature
                // slot.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, 1, 1)) return false;
            }
            else if (rdbMultipleAlarm.Checked)
            {
                int upperNum = 0;
                int lowerNum = 0;
                int humiNum = 0;
                if (chkTempAlarmH1.Checked) upperNum++;
                if (chkTempAlarmH2.Checked) upperNum++;
                if (chkTempAlarmH3.Checked) upperNum++;
                if (chkTempAlarmL1.Checked) lowerNum++;
                if (chkTempAlarmL2.Checked) lowerNum++;
                if (chkHumiAlarmH1.Checked) humiNum++;
                if (chkHumiAlarmL1.Checked) humiNum++;
                // Multiple alarm mode needs at least one upper and one lower temperature limit
                // enabled. The counts passed on tell the legitimacy check how many array slots are
                // in use.
                if (upperNum < 1 || lowerNum < 1)
                {
                    Utils.Message.ShowInfo(T._("报警值不可为空"), true);
                    return false;
                }
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, upperNum, lowerNum)) return false;
                // Humidity limits are only cross-checked in multiple alarm mode, and only when the
                // upper humidity limit is checked.
                if (chkHumiAlarmH1.Checked)
                {
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0], Parameters.LowerLimitHumiValue[0])) { return false; }
                }
            }

            #endregion
            return true;
        }
        private static bool IsAlarmNumber(string text)
        {
            float value;
            return float.TryParse(text, out value);
        }
        private int GetIntervalByDays(string days)
        {
            // Both the Chinese and the English day suffix are removed, so either language's list
            // text can be parsed.
            days = days.Replace("天", "");
            days = days.Replace("days", "");
            if (days == "")
            {
                return 0;
            }
            // Maps a cycle length in days to an interval. Empty text gives 0, and unlisted numbers
            // fall back to 1. Non-numeric text left after removing the units makes Convert.ToInt32
            // throw.
            switch (Convert.ToInt32(days))
            {
                case 6: return 1;
                case 15: return 1;
                case 30: return 2;
                case 60: return 3;
                case 90: return 5;
                case 120: return 6;
                case 150: return 10;
                case 180: return 12;
                default: return 1;

            }
        }
        #endregion

        #region 温度报警设置
        #region 报警3设置
        /// <summary>
        /// Disabling clears the value, resets the type to the first entry and sets the delay to
        /// zero. A later re-enable then starts from empty.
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
        /// <summary>
        /// Enabling does not restore values, the user must enter them again.
        /// </summary>
        private void EnableTempAlarmH3()
        {
            txtTempAlarmValueH3.Enabled = true;
            cbxTempAlarmH3.Enabled = true;
            adbTempAlarmDelayH3.Enabled = true;
        }
        #endregion
        #region 报警2设置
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
        #endregion
        #region 报警1上限设置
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
        #endregion
        #region 报警1下限设置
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
        #endregion
        #region 报警2下限设置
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
        #endregion
        #endregion
        #region 湿度报警设置
        #region 报警下限设置
        private void DisableHumiAlarmL1()
        {

            txtHumiAlarmValueL1.Enabled = false;
            txtHumiAlarmValueL1.Text = string.Empty;
            cbxHumiAlarmL1.Enabled = false;
            cbxHumiAlarmL1.SelectedIndex = 0;
            adbHumiAlarmDelayL1.Enabled = false;
            adbHumiAlarmDelayL1.Value = 0;
            chkHumiAlarmH1.Checked = false;
        }
        /// <summary>
        /// The humidity lower and upper alarms switch each other, so both are either enabled or
        /// disabled.
        /// </summary>
        private void EnableHumiAlarmL1()
        {
            txtHumiAlarmValueL1.Enabled = true;
            cbxHumiAlarmL1.Enabled = true;
            adbHumiAlarmDelayL1.Enabled = true;
            chkHumiAlarmH1.Checked = true;
        }
        #endregion
        #region  报警上限设置
        private void DisableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = false;
            txtHumiAlarmValueH1.Text = string.Empty;
            cbxHumiAlarmH1.Enabled = false;
            cbxHumiAlarmH1.SelectedIndex = 0;
            adbHumiAlarmDelayH1.Enabled = false;
            adbHumiAlarmDelayH1.Value = 0;
            // Both humidity boxes are cleared here, so turning off the upper limit also turns off
            // the lower one.
            chkHumiAlarmL1.Checked = false;
            chkHumiAlarmH1.Checked = false;

        }
        private void EnableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = true;
            cbxHumiAlarmH1.Enabled = true;
            adbHumiAlarmDelayH1.Enabled = true;
            chkHumiAlarmL1.Checked = true;
        }
        #endregion
        #endregion
        #region 密码checkbox改变触发
        /// <summary>
        /// 选中密码checkbox时触发的事件
        /// </summary>
        void passwordCheckedChanged(object sender, EventArgs e)
        {
            // The password box is editable only while the password option is checked. Its text is
            // read during validation only in that case.
            txtPassword.Enabled = chkPassword.Checked;
        }
        #endregion
        /// <summary>
        /// Interval mode edits the interval directly. Cycle mode derives it from the selected cycle
        /// and shows the cycle list instead.
        /// </summary>
        private void rbtnInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnInterval.Checked)
            {
                intervalHMS1.Enabled = true;
                cbxCycle.Visible = false;
                lbCycel.Visible = true;
                label2.Visible = false;

            }
            else {
                recordCycle();
                intervalHMS1.Enabled = false;
                cbxCycle.Visible = true;
                lbCycel.Visible = false;
                label2.Visible = true;
            }
            
        }

        #region 报警3参数改变触发方法
        /// <summary>
        /// 选中或取消选中报警3后触发的事件
        /// </summary>
        void tempAlarmH3CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmH3.Checked)
                EnableTempAlarmH3();
            else
                DisableTempAlarmH3();
        }
        #endregion
        /// <summary>
        /// 选中或取消选中报警2后触发的事件
        /// </summary>
        void tempAlarmH2CheckedChanged(object sender, EventArgs e)
        {
            // H3 is only reachable while H2 is checked. Unchecking H2 clears and disables H3 so
            // that no higher level remains set without its lower one.
            if (chkTempAlarmH2.Checked)
            {
                EnableTempAlarmH2();
                chkTempAlarmH3.Enabled = true;
            }
            else
            {
                DisableTempAlarmH2();
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();
            }
        }
        /// <summary>
        /// 选中或取消选中报警1后触发的事件
        /// </summary>
        void tempAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            // Checking H1 also checks L1, and unchecking it clears the whole upper chain H2 and H3
            // and unchecks L1. Upper and lower level-1 alarms are therefore always on or off
            // together.
            if (chkTempAlarmH1.Checked)
            {
                EnableTempAlarmH1();
                chkTempAlarmH2.Enabled = true;
                chkTempAlarmH3.Enabled = chkTempAlarmH2.Checked;
                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL1.Checked = true;
            }
            else
            {
                DisableTempAlarmH1();
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;
                DisableTempAlarmH2();
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();
                chkTempAlarmL1.Checked = false;
            }
        }
        /// <summary>
        /// 选中或取消选中报警L1后触发的事件
        /// </summary>
        void tempAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the H1 handler: L1 follows H1 in both directions. Unchecking L1 also
            // clears and disables L2.
            if (chkTempAlarmL1.Checked)
            {
                EnableTempAlarmL1();
                chkTempAlarmL2.Enabled = true;
                chkTempAlarmH1.Checked = true;
            }
            else
            {
                DisableTempAlarmL1();
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmL2.Checked = false;
                DisableTempAlarmL2();
                chkTempAlarmH1.Checked = false;
            }
        }
        /// <summary>
        /// 选中或取消选中报警L2后触发的事件
        /// </summary>
        void tempAlarmL2CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL2.Checked)
                EnableTempAlarmL2();
            else
                DisableTempAlarmL2();
        }
        /// <summary>
        /// 选中或取消选中湿度报警上限后触发的事件
        /// </summary>
        void humiAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmH1.Checked)
                EnableHumiAlarmH1();
            else
                DisableHumiAlarmH1();
        }
        /// <summary>
        /// 选中或取消选中湿度报警下限后触发的事件
        /// </summary>
        void humiAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmL1.Checked)
                EnableHumiAlarmL1();
            else
                DisableHumiAlarmL1();
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// A change of cycle recomputes the interval and capacity shown.
        /// </summary>
        private void cycleSelectedValueChanged(object sender, EventArgs e)
        {
            recordCycle();
        }
    }
}
