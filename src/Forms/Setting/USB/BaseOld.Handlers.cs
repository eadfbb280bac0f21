using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using LanroVel.Consts;
using LanroVel.HardwareCommunications;
using LanroVel.Utils;
using LanroVel.PreDefinedProfiles;
using LanroVel.Controls;
using LanroVel.Models;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        #region alarm
        /// <summary>
        /// H1 and L1 are kept in step: checking either one checks the other, and clearing either
        /// one clears the other. CheckBox raises CheckedChanged only on a real change, so the
        /// mutual updates stop after one round.
        /// </summary>
        private void tempAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmH1.Checked)
            {
                EnableTempAlarmH1();

                // Higher levels open only in multiple-alarm mode; in single mode H2, H3 and L2
                // stay locked.
                if (rdbMultipleAlarm.Checked)
                {
                    chkTempAlarmH2.Enabled = true;
                    chkTempAlarmH3.Enabled = true;
                }
                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL1.Checked = true;
            }
            else
            {
                DisableTempAlarmH1();

                // Clearing H1 clears and locks every higher upper level, so H2 or H3 can never
                // stay checked without H1.
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;
                DisableTempAlarmH2();

                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();

                chkTempAlarmL1.Checked = false;
            }
        }

        private void tempAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL1.Checked)
            {
                EnableTempAlarmL1();

                if (rdbMultipleAlarm.Checked)
                {
                    chkTempAlarmL2.Enabled = true;
                }
                chkTempAlarmH1.Checked = true;
            }
            else
            {
                DisableTempAlarmL1();

                // L2 cannot stay on without L1.
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmL2.Checked = false;
                DisableTempAlarmL2();

                chkTempAlarmH1.Checked = false;
            }
        }

        private void tempAlarmL2CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL2.Checked)
            {
                EnableTempAlarmL2();
            }
            else
            {
                DisableTempAlarmL2();
            }
        }

        private void humiAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmH1.Checked)
            {
                EnableHumiAlarmH1();
            }
            else
            {
                DisableHumiAlarmH1();
            }
        }

        private void humiAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmL1.Checked)
            {
                EnableHumiAlarmL1();
            }
            else
            {
                DisableHumiAlarmL1();
            }
        }
        #endregion

        /// <summary>
        /// Accepts ASCII letters, digits and backspace (8). Everything else, including accented
        /// letters and spaces, is swallowed. Setting PasswordChar to '\0' keeps the typed text
        /// visible.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar == 8))
            {
                txtPassword.PasswordChar = '\0';
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cycle选择下拉框值变化事件
        /// </summary>
        private void cycleSelectedValueChanged(object sender, EventArgs e)
        {
            recordCycle();
        }

        /// <summary>
        /// 记录间隔cycle对应的值
        /// </summary>
        private void recordCycle()
        {
            // This value is overwritten below by provisionalInterval * 10, so the switch decides
            // what the control finally shows.
            int initUIntervalValue = GetIntervalByDays(cbxCycle.Text);
            intervalHMS1.Value = initUIntervalValue * 60;

            // Interval and capacity depend on both the cycle index and the device maximum. Only
            // 16000 and 32000 are matched; any other maximum takes the last branch. Case 1 has no
            // 32000 branch, so a 32000 device gets 6 and 21601 there. Every capacity stays below
            // its matched maximum, at most 14401 for 16000 and 28801 for 32000.
            switch (cbxCycle.SelectedIndex)
            {
                case 0: provisionalInterval = 6; provisionalCapacity = 8641; break;
                case 1:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 12; provisionalCapacity = 10801;
                    }
                    else
                    {
                        provisionalInterval = 6; provisionalCapacity = 21601;
                    }
                    break;
                case 2:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 18; provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 12; provisionalCapacity = 21601;
                    }
                    else
                    {
                        provisionalInterval = 6; provisionalCapacity = 43201;
                    }
                    break;
                case 3:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 36; provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 18; provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 6; provisionalCapacity = 86401;
                    }
                    break;
                case 4:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 60; provisionalCapacity = 12961;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 30; provisionalCapacity = 25921;
                    }
                    else
                    {
                        provisionalInterval = 12; provisionalCapacity = 64801;
                    }
                    break;
                case 5:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 72; provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 36; provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 12; provisionalCapacity = 86401;
                    }
                    break;
                case 6:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 90; provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 48; provisionalCapacity = 27001;
                    }
                    else
                    {
                        provisionalInterval = 18; provisionalCapacity = 72001;
                    }
                    break;
                case 7:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 108; provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 54; provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 18; provisionalCapacity = 86401;
                    }
                    break;
                // An index outside 0 to 7, including -1 when nothing is selected, keeps
                // provisionalInterval and provisionalCapacity from the previous call.
                default: break;
            }
            // For example, cycle index 4 on a 16000 device gives 60 * 10 = 600.
            intervalHMS1.Value = provisionalInterval * 10;
        }

        private void singlAlarmCheckedChanged(object sender, EventArgs e)
        {
            if (rdbSinglAlarm.Checked)
            {
                // Single mode forces the level-1 pair H1/L1 on and locks the other temperature
                // levels.
                tlpAlarm.Enabled = true;

                //一级温度报警-始终默认选中报警下限
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Enabled = true;

                //不可用
                chkTempAlarmL2.Checked = false;
                chkTempAlarmL2.Enabled = false;
                //只可用一级温度的上限
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Enabled = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;

                #region 湿度
                if (Parameters.Sensor2AlarmAviable)
                {
                    // The translated text is compared, so SensorTypeTempDesc must hold the
                    // description in the current UI language for this branch to match.
                    if ((Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (Parameters.SensorTypeTempDesc == T._("内置")))
                    {
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        chkHumiAlarmH1.Checked = false;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true;
                    }
                }
                else
                {
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
                #endregion
            }
        }

        private void multipleAlarmCheckedChanged(object sender, EventArgs e)
        {
            if (rdbMultipleAlarm.Checked)
            {
                #region 温度
                chkTempAlarmH3.Enabled = true;
                txtTempAlarmValueH3.Enabled = true;
                cbxTempAlarmH3.Enabled = true;
                adbTempAlarmDelayH3.Enabled = true;

                chkTempAlarmH2.Enabled = true;
                txtTempAlarmValueH2.Enabled = true;
                cbxTempAlarmH2.Enabled = true;
                adbTempAlarmDelayH2.Enabled = true;

                chkTempAlarmH1.Enabled = true;
                txtTempAlarmValueH1.Enabled = true;
                cbxTempAlarmH1.Enabled = true;
                adbTempAlarmDelayH1.Enabled = true;

                chkTempAlarmL1.Enabled = true;
                txtTempAlarmValueL1.Enabled = true;
                cbxTempAlarmL1.Enabled = true;
                adbTempAlarmDelayL1.Enabled = true;

                chkTempAlarmL2.Enabled = true;
                txtTempAlarmValueL2.Enabled = true;
                cbxTempAlarmL2.Enabled = true;
                adbTempAlarmDelayL2.Enabled = true;

                chkHumiAlarmH1.Enabled = true;
                txtHumiAlarmValueH1.Enabled = true;
                cbxHumiAlarmH1.Enabled = true;
                adbHumiAlarmDelayH1.Enabled = true;

                chkHumiAlarmL1.Enabled = true;
                txtHumiAlarmValueL1.Enabled = true;
                cbxHumiAlarmL1.Enabled = true;
                adbHumiAlarmDelayL1.Enabled = true;

                // Checking and then unchecking makes CheckedChanged fire on both edges whatever
                // the prior state, so each level's Disable handler always runs. Through the H1/L1
                // coupling, checking L1 briefly checks H1, and unchecking L1 clears it again.
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = true;
                chkTempAlarmL2.Checked = false;

                chkTempAlarmH3.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = true;
                chkTempAlarmH2.Checked = false;
                // Taking H1 from true to false also clears L1, H2 and H3 through its handler, so
                // every temperature level ends unchecked.
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Checked = false;
                #endregion

                #region 湿度
                if (Parameters.Sensor2AlarmAviable)
                {
                    if ((Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (Parameters.SensorTypeTempDesc == T._("内置")))
                    {
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        // H1 is left checked here, while L1 is toggled only so its Disable handler
                        // runs.
                        chkHumiAlarmH1.Checked = true;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = true;
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true;
                    }
                }
                else
                {
                    // L1 is toggled only to run its Disable handler before it is locked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = true;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
                #endregion
            }
        }
       
        private void lcbxStartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching uses translated texts; a selection that matches none of the three leaves
            // the enable states as they were.
            if (lcbxStartMode.SelectedText == T._("定时启动"))
            {
                lblStartTime.Enabled = true;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = true;
                dtpStartDelay.Enabled = false;
            }
            else if (lcbxStartMode.SelectedText == T._("立即启动"))
            {
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = false;
            }
            else if (lcbxStartMode.SelectedText == T._("按键启动"))
            {
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = true;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = true;
            }
        }

        private void lcbxTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made before loadFinish is set leave the label untouched.
            if (loadFinish)
            {
                lbAlarmValue.Text = Public.Sensor1Name + " " + lcbxTempUnit.SelectedText;
            }
        }

        /// <summary>
        /// 无报警
        /// </summary>
        private void noAlarmCheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoAlarm.Checked)
            {
                chkTempAlarmH3.Enabled = false;
                txtTempAlarmValueH3.Enabled = false;
                cbxTempAlarmH3.Enabled = false;
                adbTempAlarmDelayH3.Enabled = false;

                chkTempAlarmH2.Enabled = false;
                txtTempAlarmValueH2.Enabled = false;
                cbxTempAlarmH2.Enabled = false;
                adbTempAlarmDelayH2.Enabled = false;

                chkTempAlarmH1.Enabled = false;
                txtTempAlarmValueH1.Enabled = false;
                cbxTempAlarmH1.Enabled = false;
                adbTempAlarmDelayH1.Enabled = false;

                chkTempAlarmL1.Enabled = false;
                txtTempAlarmValueL1.Enabled = false;
                cbxTempAlarmL1.Enabled = false;
                adbTempAlarmDelayL1.Enabled = false;

                chkTempAlarmL2.Enabled = false;
                txtTempAlarmValueL2.Enabled = false;
                cbxTempAlarmL2.Enabled = false;
                adbTempAlarmDelayL2.Enabled = false;

                chkHumiAlarmH1.Enabled = false;
                txtHumiAlarmValueH1.Enabled = false;
                cbxHumiAlarmH1.Enabled = false;
                adbHumiAlarmDelayH1.Enabled = false;

                chkHumiAlarmL1.Enabled = false;
                txtHumiAlarmValueL1.Enabled = false;
                cbxHumiAlarmL1.Enabled = false;
                adbHumiAlarmDelayL1.Enabled = false;

                // Unchecking after locking still raises CheckedChanged, so each checked level's
                // Disable handler runs.
                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = false;
                chkHumiAlarmH1.Checked = false;
                chkHumiAlarmL1.Checked = false;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void exportClick(object sender, EventArgs e)
        {
            try
            {
                // Parameters are gathered before the dialog opens, so a conversion error in
                // saveTemplate ends in the failure message with no dialog shown.
                USBParameters usbParameters = saveTemplate();
                ParameterTemplate _template = new ParameterTemplate();
                SaveFileDialog save = new SaveFileDialog
                {
                    Filter = "File(*.ecfg)|*.ecfg"
                };
                // Cancelling the dialog writes nothing and shows no message.
                if (save.ShowDialog() == DialogResult.OK)
                {
                    // The file holds the encrypted XML text, not the XML itself.
                    string cfg = _template.CreateXML(usbParameters);
                    string text = _template.TextEncrypt(cfg, "ecfg");
                    var sw = File.CreateText(save.FileName);
                    sw.Write(text);
                    sw.Flush();
                    sw.Close();
                    Message.ShowInfo(T._("导出成功"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, T._("导出模板成功"));
                }
            }
            catch (Exception)
            {
                Message.ShowInfo(T._("导出失败"), true);
                logger.Info(Actions.CONFIGURE_DEVICE, T._("导出模板失败"));
            }
        }

        /// <summary>
        /// Builds a template from the current form state. Convert.ToInt16 throws if cbxCycle.Text
        /// is not a whole number within the short range.
        /// </summary>
        public USBParameters saveTemplate()
        {
            USBParameters usbParameters = new USBParameters();

            usbParameters.Template = true;

            //设备协议模式
            usbParameters.DeviceProtocolMode = 0;

            #region 基础参数
            //设备名称
            usbParameters.DeviceName = txtDeviceName.Text;
            //日志间隔方式
            usbParameters.IntervalType = rbtnInterval.Checked ? 1 : 0;
            //日志间隔值
            usbParameters.IntervalValue = intervalHMS1.Value;
            //日志间隔天数
            usbParameters.IntervalDay = Convert.ToInt16(cbxCycle.Text);
            //日志启动模式
            usbParameters.SetStartMode(lcbxStartMode.Text);
            //延迟启动值
            usbParameters.DelayTimeValue = (int)Public.GetSeconsByDateTimeHMS(dtpStartDelay.Value);
            //定时启动值
            usbParameters.TimingStart = dtpTimingStart.Value;
            //密码锁定-是否允许校时
            usbParameters.PasswordAllowValue = Convert.ToInt16(chkPassword.Checked);
            //密码值
            usbParameters.Password = txtPassword.Text;
            //CSV报告使能标志
            usbParameters.CsvAllowValue = Convert.ToInt16(chkCSV.Checked);
            //暂停记录选项
            usbParameters.SetPauseAllow(lcbxPauseAllow.Text);
            //重复启动功能
            usbParameters.SetRepeatedlyStart(lcbxRepeatedly.Text);
            usbParameters.SetIllumination(lcbxIllumination.Text);
            //是否生成临时PDF文件
            usbParameters.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            //调节温度1
            usbParameters.RegulateTValue = (float)ludRegulateSensor1.Value;
            //调节温度2
            usbParameters.RegulateHValue = (float)ludRegulateSensor2.Value;
            //调整时区
            usbParameters.TimeZoneHour = usbParameters.timeZoneSectionHour(lcbxTimeZone.Text);
            usbParameters.TimeZoneMintue = usbParameters.timeZoneSectionMin(lcbxTimeZone.Text);
            //温度单位
            usbParameters.SetTempUnit(lcbxTempUnit.Text);
            //PDF语言
            usbParameters.SetPdfLanguage(lcbxLanguage.Text);
            //间隔周期是否允许修改
            usbParameters.SetAllowCycle(lcbxAllowCycle.Text);
            //按键停止
            usbParameters.SetStopByButton(chkStopByButton.Checked);

            // Software stop is always set in templates, regardless of any control.
            usbParameters.StopModeSetBySoftwareValue = 1;
            //行程编号
            usbParameters.TravelNum = lboxTravelId.Value;
            //行程描述
            usbParameters.TravelDesc = txtTravelDesc.Text;

            //T107-2探头类型
            usbParameters.SensorTypeValue = lcbxProbeMode.SelectedIndex;
            //LED闪烁时间间隔
            usbParameters.LEDFlashingValue = lcbxLEDFlashing.SelectedIndex;
            #endregion

            #region 报警
            //报警模式
            if (this.rdbNoAlarm.Checked)
            {
                // Any state other than none or single, including no radio checked, is stored as 2.
                usbParameters.AlarmModeTempValue = 0;
            }
            else if (this.rdbSinglAlarm.Checked)
            {
                usbParameters.AlarmModeTempValue = 1;
            }
            else
            {
                usbParameters.AlarmModeTempValue = 2;
            }
            //温度报警选择上限值
            usbParameters.TempAlarmUpperSelectState[2] = chkTempAlarmH3.Checked ? (short)1 : (short)0;
            usbParameters.TempAlarmUpperSelectState[1] = chkTempAlarmH2.Checked ? (short)1 : (short)0;
            usbParameters.TempAlarmUpperSelectState[0] = chkTempAlarmH1.Checked ? (short)1 : (short)0;
            //温度报警选择下限值
            usbParameters.TempAlarmLowerSelectState[0] = chkTempAlarmL1.Checked ? (short)1 : (short)0;
            usbParameters.TempAlarmLowerSelectState[1] = chkTempAlarmL2.Checked ? (short)1 : (short)0;
            //湿度报警选择上下限
            usbParameters.HumiAlarmUpperSelectState[0] = chkHumiAlarmH1.Checked ? (short)1 : (short)0;
            usbParameters.HumiAlarmLowerSelectState[0] = chkHumiAlarmL1.Checked ? (short)1 : (short)0;
            //设置温湿度报警值
            usbParameters.UpperLimitTempValue[2] = Public.UpperTempTxtToSingle(txtTempAlarmValueH3, usbParameters);
            usbParameters.UpperLimitTempValue[1] = Public.UpperTempTxtToSingle(txtTempAlarmValueH2, usbParameters);
            usbParameters.UpperLimitTempValue[0] = Public.UpperTempTxtToSingle(txtTempAlarmValueH1, usbParameters);
            usbParameters.LowerLimitTempValue[0] = Public.LowerTempTxtToSingle(txtTempAlarmValueL1, usbParameters);
            usbParameters.LowerLimitTempValue[1] = Public.LowerTempTxtToSingle(txtTempAlarmValueL2, usbParameters);
            usbParameters.UpperLimitHumiValue[0] = Public.UpperHumiTxtToSingle(txtHumiAlarmValueH1, usbParameters);
            usbParameters.LowerLimitHumiValue[0] = Public.LowerHumiTxtToSingle(txtHumiAlarmValueL1, usbParameters);

            usbParameters.SetAlarmType(usbParameters.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
            usbParameters.SetAlarmType(usbParameters.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
            usbParameters.SetAlarmType(usbParameters.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);

            usbParameters.SetAlarmType(usbParameters.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
            usbParameters.SetAlarmType(usbParameters.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);

            usbParameters.SetAlarmType(usbParameters.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
            usbParameters.SetAlarmType(usbParameters.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);

            usbParameters.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value;
            usbParameters.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value;
            usbParameters.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value;
            usbParameters.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value;
            usbParameters.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value;
            usbParameters.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value;
            usbParameters.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value;
            #endregion

            return usbParameters;
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void inputClick(object sender, EventArgs e)
        {
            // Each click creates a new dialog and a new subscription, so the handler runs once per
            // import.
            FrmProfile frmProfile = new FrmProfile();
            frmProfile.EAssignmenTemplate += FrmStandard_EAssignmenTemplate;
            frmProfile.ShowDialog();
        }

        /// <summary>
        /// Applies a chosen profile. It forces interval mode and multiple-alarm mode, then fills
        /// only level 1 of each alarm, so H2, H3 and L2 stay cleared by the reset.
        /// </summary>
        private void FrmStandard_EAssignmenTemplate(USBParameters p)
        {
            try
            {
                rbtnInterval.Checked = true;
                intervalHMS1.Value = p.IntervalValue;
                lcbxStartMode.Text = p.StartModelDesc;
                chkStopByButton.Checked = Convert.ToBoolean(p.StopModeSetByButtonValue);

                if (Parameters.SensorSetAvailable)
                {
                    // The probe type is applied only when the device allows sensor settings.
                    lcbxProbeMode.Text = p.SensorTypeTempDesc;
                }

                rdbMultipleAlarm.Checked = true;
                // This is called directly because setting Checked to true raises no event when the
                // radio is already checked, and the reset must run either way.
                multipleAlarmCheckedChanged(null, null);

                // Checking H1 also checks L1 through the coupling, so the assignment to L1 below
                // finds it already checked.
                chkTempAlarmH1.Checked = true;
                txtTempAlarmValueH1.Text = p.UpperLimitTempDSC[0];
                cbxTempAlarmH1.Text = p.AlarmTypeUpperTempDesc[0];
                // Stored delays are multiplied by 10 for the control; for example, 3 becomes 30.
                adbTempAlarmDelayH1.Value = p.AlarmDelayUpperTempValue[0] * 10;

                chkTempAlarmL1.Checked = true;
                txtTempAlarmValueL1.Text = p.LowerLimitTempDSC[0];
                cbxTempAlarmL1.Text = p.AlarmTypeLowerTempDesc[0];
                adbTempAlarmDelayL1.Value = p.AlarmDelayLowerTempValue[0] * 10;

                // Humidity alarms are filled only when both the connected device and the profile
                // support them; otherwise they are cleared.
                if (Parameters.Sensor2AlarmAviable && p.Sensor2AlarmAviable)
                {
                    chkHumiAlarmH1.Checked = true;
                    txtHumiAlarmValueH1.Text = p.UpperLimitHumiDSC[0];
                    cbxHumiAlarmH1.Text = p.AlarmTypeUpperHumiDesc[0];
                    adbHumiAlarmDelayH1.Value = p.AlarmDelayUpperHumiValue[0] * 10;

                    chkHumiAlarmL1.Checked = true;
                    txtHumiAlarmValueL1.Text = p.LowerLimitHumiDSC[0];
                    cbxHumiAlarmL1.Text = p.AlarmTypeLowerHumiDesc[0];
                    adbHumiAlarmDelayL1.Value = p.AlarmDelayLowerHumiValue[0] * 10;
                }
                else
                {
                    chkHumiAlarmH1.Checked = false;
                    txtHumiAlarmValueH1.Text = string.Empty;
                    // Index 0 requires the combo box to hold at least one item; otherwise this
                    // throws and the error message appears.
                    cbxHumiAlarmH1.SelectedIndex = 0;
                    adbHumiAlarmDelayH1.Value = 0;

                    chkHumiAlarmL1.Checked = false;
                    txtHumiAlarmValueL1.Text = string.Empty;
                    cbxHumiAlarmL1.SelectedIndex = 0;
                    adbHumiAlarmDelayL1.Value = 0;
                }
            }
            catch (Exception)
            {
                // Fields set before a failure keep their new values.
                Message.ShowError(T._("导入模板失败"));
            }
        }

        /// <summary>
        /// 导入ecfg的设置
        /// </summary>
        /// <param name="path">ecfg路径</param>
        /// <returns></returns>
        public USBParameters decodeEcfg(string path)
        {
            // On any error a default USBParameters is returned, so callers cannot tell a failed
            // read from an empty configuration.
            USBParameters cfg = new USBParameters();
            ParameterTemplate _template = new ParameterTemplate();
            try
            {
                // The file is read as GB2312 text before decrypting.
                StreamReader sr = new StreamReader(path, Encoding.GetEncoding("gb2312"));
                char[] arrInput = sr.ReadToEnd().ToCharArray();
                string results = _template.TextDecrypt(arrInput, "ecfg");
                sr.Close();

                cfg = newRcCfg(results);
                return cfg;
            }
            catch (Exception)
            {
                return cfg;
            }

        }
    }
}
