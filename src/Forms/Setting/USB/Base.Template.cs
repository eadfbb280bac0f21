/*
 * Keeps the Base form's alarm, start-mode and interval controls consistent, and moves settings
 * between the form and encrypted .ecfg template files. The radio and combo handlers enable,
 * disable and reset groups of controls so that the no-alarm, single-level and multi-level modes
 * each leave a fixed pattern of alarms selected. On export, saveTemplate reads every control into
 * a USBParameters object marked as a template. ParameterTemplate then turns that object into XML,
 * encrypts it under the "ecfg" argument, and the result is written to disk. Import runs the other
 * way: decodeEcfg decrypts the file, newRcCfg parses it element by element, and a non-null result
 * is handed to assignmentFromTemplate. Shared state includes Parameters (device model, maximum
 * capacity, sensor availability), the loadFinish flag, and the provisionalInterval and
 * provisionalCapacity fields that recordCycle sets.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using NGettext;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.Setting.USB
{
    /// <summary>
    /// 基础浏览样式
    /// </summary>
    public partial class Base : Form
    {
        /// <summary>
        /// 记录周期计算
        /// </summary>
        private void recordCycle()
        {
            // The cycle text goes to GetIntervalByDays, but the switch below chooses by
            // cbxCycle.SelectedIndex. The combo items must therefore stay in the order the case
            // labels assume.
            var temp = GetIntervalByDays(cbxCycle.Text);

            //变成时间
            int a = temp * 60;
            intervalHMS1.Value = a;

            // The selected index picks both provisionalInterval and provisionalCapacity. For every
            // index except 0, the pair also depends on Parameters.DevicerCapacityMax. After the
            // switch, the interval control is set to provisionalInterval * 10. Example: index 3 on
            // a 32000 device gives interval 18 and capacity 28801, so the control shows 180. An
            // index outside 0 to 7, such as -1 when nothing is selected, matches no case and
            // leaves both fields at their previous values.
            switch (cbxCycle.SelectedIndex)
            {
                //1天
                case 0:
                    // Index 0 uses one pair for every device capacity, unlike all later cases.
                    provisionalInterval = 6;
                    provisionalCapacity = 8641;
                    break;
                //2天
                case 1:
                    // Index 1 has only two tiers: 16000 gets interval 12, and any other maximum,
                    // 32000 included, takes the else branch with interval 6.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 10801;
                    }
                    else
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 21601;
                    }
                    break;
                //3天
                case 2:
                    // From index 2 on there are three tiers: 16000, 32000 and anything else. A
                    // device with a smaller maximum always gets the larger interval, e.g. 18, 12
                    // and 6 for this index.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 21601;
                    }
                    else
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 43201;
                    }
                    break;
                //5天
                case 3:
                    // For index 3 the tiers give intervals 36, 18 and 6, so the control later
                    // shows 360, 180 or 60.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 86401;
                    }
                    break;
                //10天
                case 4:
                    // For index 4 the intervals are 60, 30 and 12, so the control later shows 600,
                    // 300 or 120.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 60;
                        provisionalCapacity = 12961;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 30;
                        provisionalCapacity = 25921;
                    }
                    else
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 64801;
                    }
                    break;
                //15天
                case 5:
                    // Index 5 keeps the same three-tier pattern with intervals 72, 36 and 12.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 72;
                        provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 86401;
                    }
                    break;
                //30天
                case 6:
                    // Index 6 gives intervals 90, 48 and 18, which the control shows as 900, 480
                    // or 180.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 90;
                        provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 48;
                        provisionalCapacity = 27001;
                    }
                    else
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 72001;
                    }
                    break;
                //45天
                case 7:
                    // Index 7 is the last case, with the largest intervals: 108, 54 and 18.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 108;
                        provisionalCapacity = 14401;
                    }
                    else if (Parameters.DevicerCapacityMax == 32000)
                    {
                        provisionalInterval = 54;
                        provisionalCapacity = 28801;
                    }
                    else
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 86401;
                    }
                    break;
            }

            //显示
            intervalHMS1.Value = provisionalInterval * 10;
        }

        /// <summary>
        /// 选择单级报警
        /// </summary>
        private void singlAlarmCheckedChanged(object sender, EventArgs e)
        {
            // The handler acts only when rdbSinglAlarm is checked. If it runs while the radio is
            // being cleared, nothing changes.
            if (rdbSinglAlarm.Checked)
            {
                // Single-level mode leaves exactly two temperature alarms, H1 and L1, checked and
                // enabled. L2, H2 and H3 are cleared and disabled.
                tlpAlarm.Enabled = true;
                // Only the checkboxes and the alarm panel are changed here. The value boxes, type
                // combos and delay boxes keep whatever Enabled state an earlier handler left them
                // in.
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Enabled = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;

                //判断开放状态
                if (Parameters.Sensor2AlarmAviable)
                {
                    //53256 内置探头
                    if (Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && Parameters.SensorTypeTempDesc == T._("内置"))
                    {
                        // For the EU4C_LARGE_1P model whose sensor description equals the
                        // translated "内置" text, both humidity alarms are handed to
                        // DisableHumiAlarmL1 and DisableHumiAlarmH1, and the method returns. The
                        // comparison is against the string T._ returns in the current language.
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                        return;
                    }

                    // With second-sensor alarms available, both humidity alarms can be chosen, but
                    // in single-level mode they start unchecked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = true;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = true;
                }
                else
                {
                    // Without second-sensor alarms, both humidity checkboxes are cleared and
                    // locked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 选择多级报警
        /// </summary>
        private void multipleAlarmCheckedChanged(object sender, EventArgs e)
        {
            // Like the single-level handler, this one does nothing unless its own radio ended up
            // checked.
            if (rdbMultipleAlarm.Checked)
            {
                // Multi-level mode first enables all seven alarms: five temperature and two
                // humidity. Each alarm has a checkbox, value box, type combo and delay box, so 28
                // controls in all. Only after that are the checkbox states reset.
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
                // Each checkbox is set to true and then to false, so it ends unchecked.
                // CheckedChanged is raised on each step where the value actually changes. Any
                // handler on these boxes therefore runs even when the box started out unchecked.
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = true;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmH3.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = true;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Checked = false;

                //判断开放状态
                if (Parameters.Sensor2AlarmAviable)
                {
                    //53256 内置探头
                    if (Parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && Parameters.SensorTypeTempDesc == T._("内置"))
                    {
                        // The temperature controls were already enabled and reset above, so this
                        // early return cuts short only the humidity handling.
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                        return;
                    }

                    // In multi-level mode the upper humidity alarm starts checked. The lower one
                    // gets the true-then-false toggle and ends unchecked.
                    chkHumiAlarmH1.Checked = true;
                    chkHumiAlarmH1.Enabled = true;
                    chkHumiAlarmL1.Checked = true;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = true;
                }
                else
                {
                    // Without second-sensor alarms, both humidity alarms end unchecked and
                    // disabled. L1 still goes through the toggle, so its CheckedChanged handlers
                    // run.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = true;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 监控启动模式状态改变
        /// </summary>
        private void lcbxStartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //定时启动
            if (lcbxStartMode.SelectedText == T._("定时启动"))
            {
                // Each branch compares the translated display text from T._, so it works only
                // while the combo items use the same translations. Text that matches none of the
                // three leaves all four controls as they were. Timed start enables only the
                // start-time label and picker.
                lblStartTime.Enabled = true;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = true;
                dtpStartDelay.Enabled = false;

                // Each branch returns at once, so at most one enable pattern is applied per
                // change.
                return;
            }

            //立即启动
            if (lcbxStartMode.SelectedText == T._("立即启动"))
            {
                // Immediate start needs neither a start time nor a delay, so all four controls are
                // disabled.
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = false;

                return;
            }

            //按键启动
            if (lcbxStartMode.SelectedText == T._("按键启动"))
            {
                // Button start uses only the delay picker. saveTemplate later converts its
                // time-of-day value to seconds.
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = true;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = true;

                return;
            }
        }

        /// <summary>
        /// Keeps the alarm value heading in step with the temperature unit. The heading is
        /// Public.Sensor1Name, a space, then the selected unit text.
        /// </summary>
        private void lcbxTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果加载完成, 更新单位
            if (loadFinish)
            {
                // While loadFinish is false, unit changes, including those made as the form fills
                // its controls, leave the label untouched.
                lbAlarmValue.Text = Public.Sensor1Name + " " + lcbxTempUnit.SelectedText;
            }
        }

        /// <summary>
        /// Turns every alarm control off when the no-alarm radio is chosen. Unlike single-level
        /// mode, it changes neither tlpAlarm nor the humidity availability test.
        /// </summary>
        private void noAlarmCheckedChanged(object sender, EventArgs e)
        {

            // Acts only when rdbNoAlarm is the radio that became checked.
            if (rdbNoAlarm.Checked)
            {
                // All 28 alarm controls are disabled: checkbox, value box, type combo and delay
                // box for each of the five temperature and two humidity alarms.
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

                // All seven alarm checkboxes are then cleared. saveTemplate therefore records 0 in
                // every select-state slot, along with alarm mode 0.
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
        /// 导出按钮点击
        /// </summary>
        private void exportClick(object sender, EventArgs e)
        {
            // saveTemplate runs before the dialog opens. A form value that fails to convert, such
            // as non-numeric cycle text, lands in the catch and shows the export-failure message
            // without any dialog appearing.
            try
            {
                USBParameters printValue = saveTemplate();
                ParameterTemplate template = new ParameterTemplate();
                // If the dialog is cancelled, the method ends without writing a file or showing a
                // message.
                SaveFileDialog i = new SaveFileDialog();
                i.Filter = "File(*.ecfg)|*.ecfg";
                if (DialogResult.OK == i.ShowDialog())
                {
                    // CreateXML turns the parameters into XML text, which is then encrypted under
                    // the "ecfg" argument. decodeEcfg passes the same argument to TextDecrypt to
                    // read it back.
                    string content = template.CreateXML(printValue);
                    string data = template.TextEncrypt(content, "ecfg");
                    // File.CreateText creates the chosen file or overwrites an existing one. The
                    // whole encrypted string is written in one call.
                    StreamWriter sw = File.CreateText(i.FileName);
                    sw.Write(data);
                    sw.Flush();
                    sw.Close();
                    //提示导出成功
                    Message.ShowInfo(T._("导出成功"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
                }
            }
            catch (Exception)
            {
                //模板导出失败
                Message.ShowInfo(T._("导出失败"), true);
                // Any exception from reading the form, building the XML, encrypting or writing
                // ends up here. The user sees only a generic failure message, and the exception
                // object itself is discarded.
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板失败");
            }
        }

        /// <summary>
        /// 保存模板数据
        /// </summary>
        /// <returns></returns>
        public USBParameters saveTemplate()
        {
            //获取界面数据
            USBParameters saveValue = new USBParameters();
            // Template marks the object as template data. DeviceProtocolMode 0 here and
            // StopModeSetBySoftwareValue 1 below are fixed values, written whatever the form
            // shows.
            saveValue.Template = true;
            saveValue.DeviceProtocolMode = 0;
            saveValue.DeviceName = this.txtDeviceName.Text;
            // IntervalType is 1 when rbtnInterval is checked and 0 otherwise.
            saveValue.IntervalType = this.rbtnInterval.Checked == true ? 1 : 0;
            saveValue.IntervalValue = intervalHMS1.Value;
            // Convert.ToInt16 throws on empty or non-numeric cycle text, or on values outside the
            // Int16 range. The exception leaves saveTemplate, so a caller must catch it, as
            // exportClick does.
            saveValue.IntervalDay = Convert.ToInt16(cbxCycle.Text);
            saveValue.SetStartMode(lcbxStartMode.Text);
            // The delay picker's value becomes a whole number of seconds through
            // Public.GetSeconsByDateTimeHMS, with the fractional part truncated by the int cast.
            saveValue.DelayTimeValue = (int)Public.GetSeconsByDateTimeHMS(dtpStartDelay.Value);
            saveValue.TimingStart = dtpTimingStart.Value;
            // Convert.ToInt16 on a bool gives 1 for true and 0 for false, so both the password and
            // CSV flags are stored as 0 or 1.
            saveValue.PasswordAllowValue = (Convert.ToInt16(chkPassword.Checked));
            saveValue.Password = txtPassword.Text;
            saveValue.CsvAllowValue = (Convert.ToInt16(chkCSV.Checked));
            saveValue.SetPauseAllow(lcbxPauseAllow.Text);
            saveValue.SetRepeatedlyStart(lcbxRepeatedly.Text);
            saveValue.SetIllumination(lcbxIllumination.Text);
            saveValue.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            // Both sensor offsets are cast from the up-down controls to float before storing.
            saveValue.RegulateTValue = (float)ludRegulateSensor1.Value;
            saveValue.RegulateHValue = (float)ludRegulateSensor2.Value;
            // Both time-zone parts are parsed from the same combo text by helpers on the
            // USBParameters object itself.
            saveValue.TimeZoneHour = saveValue.timeZoneSectionHour(lcbxTimeZone.Text);
            saveValue.TimeZoneMintue = saveValue.timeZoneSectionMin(lcbxTimeZone.Text);
            saveValue.SetTempUnit(lcbxTempUnit.Text);
            saveValue.SetPdfLanguage(lcbxLanguage.Text);
            saveValue.SetAllowCycle(lcbxAllowCycle.Text);
            saveValue.SetStopByButton(chkStopByButton.Checked);
            saveValue.StopModeSetBySoftwareValue = 1;
            saveValue.TravelNum = lboxTravelId.Value;
            saveValue.TravelDesc = txtTravelDesc.Text;
            // The probe mode is stored as the combo's index, not its text. newRcCfg puts the
            // ProbeType element back into this same field.
            saveValue.SensorTypeValue = lcbxProbeMode.SelectedIndex;

            // Alarm mode 0 means no alarm and 1 means single-level. Any other radio state,
            // including none checked, is stored as 2.
            if (rdbNoAlarm.Checked)
            {
                saveValue.AlarmModeTempValue = 0;
            }
            else if (rdbSinglAlarm.Checked)
            {
                saveValue.AlarmModeTempValue = 1;
            }
            else
            {
                saveValue.AlarmModeTempValue = 2;
            }

            // Upper temperature slots hold H1 to H3 at indexes 0 to 2, and lower slots hold L1 and
            // L2 at 0 and 1. A slot is 1 when its checkbox is checked. Limits, types and delays
            // below use the same index order, and so does newRcCfg.
            saveValue.TempAlarmUpperSelectState[2] = chkTempAlarmH3.Checked == true ? 1 : 0;
            saveValue.TempAlarmUpperSelectState[1] = chkTempAlarmH2.Checked == true ? 1 : 0;
            saveValue.TempAlarmUpperSelectState[0] = chkTempAlarmH1.Checked == true ? 1 : 0;
            saveValue.TempAlarmLowerSelectState[0] = chkTempAlarmL1.Checked == true ? 1 : 0;
            saveValue.TempAlarmLowerSelectState[1] = chkTempAlarmL2.Checked == true ? 1 : 0;

            // Humidity has one upper and one lower alarm, and both use slot 0.
            saveValue.HumiAlarmUpperSelectState[0] = chkHumiAlarmH1.Checked == true ? 1 : 0;
            saveValue.HumiAlarmLowerSelectState[0] = chkHumiAlarmL1.Checked == true ? 1 : 0;

            // The text-to-number helpers receive the partly filled saveValue. Fields set above,
            // such as the temperature unit, are therefore already in place when they run.
            saveValue.UpperLimitTempValue[2] = Public.UpperTempTxtToSingle(txtTempAlarmValueH3, saveValue);
            saveValue.UpperLimitTempValue[1] = Public.UpperTempTxtToSingle(txtTempAlarmValueH2, saveValue);
            saveValue.UpperLimitTempValue[0] = Public.UpperTempTxtToSingle(txtTempAlarmValueH1, saveValue);

            saveValue.LowerLimitTempValue[0] = Public.LowerTempTxtToSingle(txtTempAlarmValueL1, saveValue);
            saveValue.LowerLimitTempValue[1] = Public.LowerTempTxtToSingle(txtTempAlarmValueL2, saveValue);

            // The humidity limits go through their own pair of helpers and fill only slot 0.
            saveValue.UpperLimitHumiValue[0] = Public.UpperHumiTxtToSingle(txtHumiAlarmValueH1, saveValue);
            saveValue.LowerLimitHumiValue[0] = Public.LowerHumiTxtToSingle(txtHumiAlarmValueL1, saveValue);

            // SetAlarmType takes the target array and slot index along with the type combo text,
            // following the same slot order as the select states.
            saveValue.SetAlarmType(saveValue.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
            saveValue.SetAlarmType(saveValue.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
            saveValue.SetAlarmType(saveValue.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);

            saveValue.SetAlarmType(saveValue.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
            saveValue.SetAlarmType(saveValue.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);

            saveValue.SetAlarmType(saveValue.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
            saveValue.SetAlarmType(saveValue.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);

            // Delays are copied directly from the delay boxes, with no conversion, in the same
            // slot order.
            saveValue.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value;
            saveValue.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value;
            saveValue.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value;
            saveValue.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value;
            saveValue.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value;
            saveValue.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value;
            saveValue.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value;
            // Each call returns a fresh object, and this method keeps no reference to it.
            return saveValue;
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputClick(object sender, EventArgs e)
        {
            //实例化一个文件对话框
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only .ecfg files are offered, the same extension that exportClick writes.
            openFileDialog.Filter = "File(*.ecfg)|*.ecfg";
            //初始化界面按钮和表单
            USBParameters printLabelTemplate = new USBParameters();
            // If the dialog is cancelled, the form stays unchanged and no message is shown.
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                //打开模板文件
                printLabelTemplate = decodeEcfg(openFileDialog.FileName);
                // decodeEcfg returns null for any read, decrypt or parse failure, so this one
                // check covers all of them. The empty USBParameters created above is simply
                // replaced.
                if (printLabelTemplate != null)
                {
                    // Only a template that parsed completely reaches assignmentFromTemplate. A
                    // failed import changes no form values.
                    assignmentFromTemplate(printLabelTemplate);
                    Message.ShowInfo(T._("导入模板成功"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板成功");
                }
                else
                {
                    Message.ShowInfo(T._("导入模板失败"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                }
            }
        }

        /// <summary>
        /// Reads an .ecfg file as gb2312 text and decrypts it with the same "ecfg" argument
        /// exportClick encrypts with. It then parses the result in newRcCfg. If the file can't be
        /// read, decrypted or parsed, it returns null.
        /// </summary>
        public USBParameters decodeEcfg(string path)
        {
            // A new ParameterTemplate is created on each call, and only its TextDecrypt is used
            // here.
            ParameterTemplate template = new ParameterTemplate();
            try
            {
                // If the gb2312 encoding cannot be obtained, GetEncoding throws and the catch
                // returns null, just as for a missing file.
                StreamReader sr = new StreamReader(path, Encoding.GetEncoding("gb2312"));
                // The whole file is read at once, and its characters are passed to TextDecrypt as
                // an array.
                char[] buffer = sr.ReadToEnd().ToCharArray();
                //开始解密
                string data = template.TextDecrypt(buffer, "ecfg");
                sr.Close();
                // newRcCfg catches its own errors and returns null too, so either layer's failure
                // reaches the caller as null.
                return newRcCfg(data);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Builds USBParameters from decrypted template XML. Each element is optional, and a
        /// missing one keeps the USBParameters default. The elements are read in the order below.
        /// The first value that fails to convert ends parsing, and the catch returns null.
        /// </summary>
        private USBParameters newRcCfg(string xmlStr)
        {
            // Any field whose element is missing keeps the value a new USBParameters holds.
            USBParameters tempcfg = new USBParameters();
            try
            {
                // The flag is set before parsing.
                tempcfg.Template = true;
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external DTDs or entities
                // named in the decrypted text.
                xml.XmlResolver = null;
                // Text that is not well-formed XML, such as the output of a wrong decryption,
                // throws here, and the method returns null.
                xml.LoadXml(xmlStr);

                #region 记录间隔方式
                // "//" finds the first element with this name anywhere in the document, so nesting
                // does not matter and later duplicates are ignored. The trailing space in this
                // path is XPath whitespace and does not change the match.
                System.Xml.XmlNode IntervalType = xml.SelectSingleNode("//IntervalType ");
                if (IntervalType != null)
                {
                    // Convert.ToInt32 throws on empty or non-integer text, e.g. "" or "1.5". That
                    // ends the whole parse with null rather than skipping just this field.
                    tempcfg.IntervalType = Convert.ToInt32(IntervalType.InnerText);
                }
                #endregion

                #region 记录间隔时间
                // This path has the same trailing space as IntervalType and still matches
                // IntervalValue elements.
                System.Xml.XmlNode IntervalValue = xml.SelectSingleNode("//IntervalValue ");
                if (IntervalValue != null)
                {
                    tempcfg.IntervalValue = Convert.ToInt32(IntervalValue.InnerText);
                }
                #endregion

                #region 记录间隔天数
                System.Xml.XmlNode IntervalDay = xml.SelectSingleNode("//IntervalDay");
                if (IntervalDay != null)
                {
                    // IntervalDay holds the cycle number that saveTemplate took from
                    // cbxCycle.Text.
                    tempcfg.IntervalDay = Convert.ToInt32(IntervalDay.InnerText);
                }
                #endregion

                #region 监控启动方式
                System.Xml.XmlNode StartMode = xml.SelectSingleNode("//StartMode");
                if (StartMode != null)
                {
                    // The element and property names differ: StartMode fills StartModelValue.
                    tempcfg.StartModelValue = Convert.ToInt32(StartMode.InnerText);
                }
                #endregion

                #region 延时启动时间
                System.Xml.XmlNode DelayTime = xml.SelectSingleNode("//DelayTime");
                if (DelayTime != null)
                {
                    tempcfg.DelayTimeValue = Convert.ToInt32(DelayTime.InnerText);
                }
                #endregion

                #region 定时启动时间
                System.Xml.XmlNode TimingStart = xml.SelectSingleNode("//TimingStart");
                if (TimingStart != null)
                {
                    // Convert.ToDateTime parses with the current culture. A date written under one
                    // regional format may fail, or be read as a different date, under another.
                    tempcfg.TimingStart = Convert.ToDateTime(TimingStart.InnerText);
                }
                #endregion

                #region 允许密码
                System.Xml.XmlNode PasswordAllow = xml.SelectSingleNode("//PasswordAllow");
                if (PasswordAllow != null)
                {
                    tempcfg.PasswordAllowValue = Convert.ToInt32(PasswordAllow.InnerText);
                }
                #endregion

                #region 密码
                System.Xml.XmlNode Password = xml.SelectSingleNode("//Password");
                if (Password != null)
                {
                    // The password is copied as plain text from the decrypted XML, so an empty
                    // element yields an empty password rather than null.
                    tempcfg.Password = Password.InnerText;
                }
                #endregion

                #region 允许下载CSV
                System.Xml.XmlNode CsvAllowValue = xml.SelectSingleNode("//CsvAllowValue");
                if (CsvAllowValue != null)
                {
                    tempcfg.CsvAllowValue = Convert.ToInt32(CsvAllowValue.InnerText);
                }
                #endregion

                #region 允许暂停
                System.Xml.XmlNode PauseAllow = xml.SelectSingleNode("//PauseAllow");
                if (PauseAllow != null)
                {
                    // The allow flags are read as plain integers. Text such as "true" fails to
                    // convert and rejects the template.
                    tempcfg.PauseAllowValue = Convert.ToInt32(PauseAllow.InnerText);
                }
                #endregion

                #region 允许重复启动
                System.Xml.XmlNode RepeatedlyStart = xml.SelectSingleNode("//RepeatedlyStart");
                if (RepeatedlyStart != null)
                {
                    tempcfg.RepeatedlyStartValue = Convert.ToInt32(RepeatedlyStart.InnerText);
                }
                #endregion

                #region 允许暂时PDF
                System.Xml.XmlNode TemporaryPDF = xml.SelectSingleNode("//TemporaryPDF");
                if (TemporaryPDF != null)
                {
                    tempcfg.TemporaryPdfValue = Convert.ToInt32(TemporaryPDF.InnerText);
                }
                #endregion

                #region 温度调整值
                System.Xml.XmlNode RegulateT = xml.SelectSingleNode("//RegulateT");
                if (RegulateT != null)
                {
                    // Convert.ToSingle follows the current culture. "0.5" reads as 0.5 where "."
                    // is the decimal separator, but may fail or give another number where "," is.
                    tempcfg.RegulateTValue = Convert.ToSingle(RegulateT.InnerText);
                }
                #endregion

                #region 湿度调整值
                System.Xml.XmlNode RegulateH = xml.SelectSingleNode("//RegulateH");
                if (RegulateH != null)
                {
                    tempcfg.RegulateHValue = Convert.ToSingle(RegulateH.InnerText);
                }
                #endregion

                #region 时区-小时
                System.Xml.XmlNode TimeZoneHour = xml.SelectSingleNode("//TimeZoneHour");
                if (TimeZoneHour != null)
                {
                    // Hour and minute offsets are stored separately, mirroring the two time-zone
                    // helpers that saveTemplate uses.
                    tempcfg.TimeZoneHour = Convert.ToInt32(TimeZoneHour.InnerText);
                }
                #endregion

                #region 时区-分钟
                System.Xml.XmlNode TimeZoneMintue = xml.SelectSingleNode("//TimeZoneMintue");
                if (TimeZoneMintue != null)
                {
                    tempcfg.TimeZoneMintue = Convert.ToInt32(TimeZoneMintue.InnerText);
                }
                #endregion

                #region PDF语言
                System.Xml.XmlNode PdfLanguage = xml.SelectSingleNode("//PdfLanguage");
                if (PdfLanguage != null)
                {
                    tempcfg.PdfLanguageValue = Convert.ToInt32(PdfLanguage.InnerText);
                }
                #endregion

                #region 允许周期
                System.Xml.XmlNode AllowCycle = xml.SelectSingleNode("//AllowCycle");
                if (AllowCycle != null)
                {
                    tempcfg.AllowCycleValue = Convert.ToInt32(AllowCycle.InnerText);
                }
                #endregion

                #region 按键停止
                System.Xml.XmlNode StopByButton = xml.SelectSingleNode("//StopByButton");
                if (StopByButton != null)
                {
                    // StopByButton fills StopModeSetByButtonValue. StopBySoftware below is still
                    // read from the file, even though saveTemplate always writes 1 for it.
                    tempcfg.StopModeSetByButtonValue = Convert.ToInt32(StopByButton.InnerText);
                }
                #endregion

                #region 软件停止
                System.Xml.XmlNode StopBySoftware = xml.SelectSingleNode("//StopBySoftware");
                if (StopBySoftware != null)
                {
                    tempcfg.StopModeSetBySoftwareValue = Convert.ToInt32(StopBySoftware.InnerText);
                }
                #endregion

                #region 报警设置 0不报警，1单极报警，2多极报警
                System.Xml.XmlNode AlarmMode = xml.SelectSingleNode("//AlarmMode");
                if (AlarmMode != null)
                {
                    // AlarmMode fills AlarmModeTempValue, with the same 0, 1 or 2 values that
                    // saveTemplate writes.
                    tempcfg.AlarmModeTempValue = Convert.ToInt32(AlarmMode.InnerText);
                }
                #endregion

                #region 温度上限状态 H3
                System.Xml.XmlNode TempAlarmUpperSelectState3 = xml.SelectSingleNode("//TempAlarmUpperSelectState3");
                if (TempAlarmUpperSelectState3 != null)
                {
                    // The element suffixes 3, 2 and 1 map to array indexes 2, 1 and 0, the same
                    // slots saveTemplate fills from H3, H2 and H1.
                    tempcfg.TempAlarmUpperSelectState[2] = Convert.ToInt32(TempAlarmUpperSelectState3.InnerText);
                }
                #endregion

                #region 温度上限状态 H2
                System.Xml.XmlNode TempAlarmUpperSelectState2 = xml.SelectSingleNode("//TempAlarmUpperSelectState2");
                if (TempAlarmUpperSelectState2 != null)
                {
                    tempcfg.TempAlarmUpperSelectState[1] = Convert.ToInt32(TempAlarmUpperSelectState2.InnerText);
                }
                #endregion

                #region 温度上限状态 H1
                System.Xml.XmlNode TempAlarmUpperSelectState1 = xml.SelectSingleNode("//TempAlarmUpperSelectState1");
                if (TempAlarmUpperSelectState1 != null)
                {
                    tempcfg.TempAlarmUpperSelectState[0] = Convert.ToInt32(TempAlarmUpperSelectState1.InnerText);
                }
                #endregion

                #region 温度下限状态 L1
                System.Xml.XmlNode TempAlarmLowerSelectState1 = xml.SelectSingleNode("//TempAlarmLowerSelectState1");
                if (TempAlarmLowerSelectState1 != null)
                {
                    // The lower-limit suffixes 1 and 2 map to indexes 0 and 1.
                    tempcfg.TempAlarmLowerSelectState[0] = Convert.ToInt32(TempAlarmLowerSelectState1.InnerText);
                }
                #endregion

                #region 温度下限状态 L2
                System.Xml.XmlNode TempAlarmLowerSelectState2 = xml.SelectSingleNode("//TempAlarmLowerSelectState2");
                if (TempAlarmLowerSelectState2 != null)
                {
                    tempcfg.TempAlarmLowerSelectState[1] = Convert.ToInt32(TempAlarmLowerSelectState2.InnerText);
                }
                #endregion

                #region 湿度上限状态
                System.Xml.XmlNode HumiAlarmUpperSelectState = xml.SelectSingleNode("//HumiAlarmUpperSelectState");
                if (HumiAlarmUpperSelectState != null)
                {
                    // The humidity elements have no suffix and always go to slot 0.
                    tempcfg.HumiAlarmUpperSelectState[0] = Convert.ToInt32(HumiAlarmUpperSelectState.InnerText);
                }
                #endregion

                #region 湿度下限状态
                System.Xml.XmlNode HumiAlarmLowerSelectState = xml.SelectSingleNode("//HumiAlarmLowerSelectState");
                if (HumiAlarmLowerSelectState != null)
                {
                    tempcfg.HumiAlarmLowerSelectState[0] = Convert.ToInt32(HumiAlarmLowerSelectState.InnerText);
                }
                #endregion

                #region 温度上限 H3
                System.Xml.XmlNode UpperLimitTemp3 = xml.SelectSingleNode("//UpperLimitTemp3");
                if (UpperLimitTemp3 != null)
                {
                    // Limits are parsed as float under the current culture, like the offsets
                    // above.
                    tempcfg.UpperLimitTempValue[2] = Convert.ToSingle(UpperLimitTemp3.InnerText);
                }
                #endregion

                #region 温度上限 H2
                System.Xml.XmlNode UpperLimitTemp2 = xml.SelectSingleNode("//UpperLimitTemp2");
                if (UpperLimitTemp2 != null)
                {
                    tempcfg.UpperLimitTempValue[1] = Convert.ToSingle(UpperLimitTemp2.InnerText);
                }
                #endregion

                #region 温度上限 H1
                System.Xml.XmlNode UpperLimitTemp1 = xml.SelectSingleNode("//UpperLimitTemp1");
                if (UpperLimitTemp1 != null)
                {
                    tempcfg.UpperLimitTempValue[0] = Convert.ToSingle(UpperLimitTemp1.InnerText);
                }
                #endregion

                #region 温度下限 L1
                System.Xml.XmlNode LowerLimitTemp1 = xml.SelectSingleNode("//LowerLimitTemp1");
                if (LowerLimitTemp1 != null)
                {
                    tempcfg.LowerLimitTempValue[0] = Convert.ToSingle(LowerLimitTemp1.InnerText);
                }
                #endregion

                #region 温度下限 L2
                System.Xml.XmlNode LowerLimitTemp2 = xml.SelectSingleNode("//LowerLimitTemp2");
                if (LowerLimitTemp2 != null)
                {
                    tempcfg.LowerLimitTempValue[1] = Convert.ToSingle(LowerLimitTemp2.InnerText);
                }
                #endregion

                #region 湿度上限
                System.Xml.XmlNode UpperLimitHumi = xml.SelectSingleNode("//UpperLimitHumi");
                if (UpperLimitHumi != null)
                {
                    tempcfg.UpperLimitHumiValue[0] = Convert.ToSingle(UpperLimitHumi.InnerText);
                }
                #endregion

                #region 湿度下限
                System.Xml.XmlNode LowerLimitHumi = xml.SelectSingleNode("//LowerLimitHumi");
                if (LowerLimitHumi != null)
                {
                    tempcfg.LowerLimitHumiValue[0] = Convert.ToSingle(LowerLimitHumi.InnerText);
                }
                #endregion

                #region 温度上限类型 H3
                System.Xml.XmlNode AlarmTypeUpperTemp3 = xml.SelectSingleNode("//AlarmTypeUpperTemp3");
                if (AlarmTypeUpperTemp3 != null)
                {
                    // Alarm types are read as integers here, whereas saveTemplate sets them from
                    // combo text through SetAlarmType.
                    tempcfg.AlarmTypeUpperTempValue[2] = Convert.ToInt32(AlarmTypeUpperTemp3.InnerText);
                }
                #endregion

                #region 温度上限类型 H2
                System.Xml.XmlNode AlarmTypeUpperTemp2 = xml.SelectSingleNode("//AlarmTypeUpperTemp2");
                if (AlarmTypeUpperTemp2 != null)
                {
                    tempcfg.AlarmTypeUpperTempValue[1] = Convert.ToInt32(AlarmTypeUpperTemp2.InnerText);
                }
                #endregion

                #region 温度上限类型 H1
                System.Xml.XmlNode AlarmTypeUpperTemp1 = xml.SelectSingleNode("//AlarmTypeUpperTemp1");
                if (AlarmTypeUpperTemp1 != null)
                {
                    tempcfg.AlarmTypeUpperTempValue[0] = Convert.ToInt32(AlarmTypeUpperTemp1.InnerText);
                }
                #endregion

                #region 温度下限类型 L1
                System.Xml.XmlNode AlarmTypeLowerTemp1 = xml.SelectSingleNode("//AlarmTypeLowerTemp1");
                if (AlarmTypeLowerTemp1 != null)
                {
                    tempcfg.AlarmTypeLowerTempValue[0] = Convert.ToInt32(AlarmTypeLowerTemp1.InnerText);
                }
                #endregion

                #region 温度下限类型 L2
                System.Xml.XmlNode AlarmTypeLowerTemp2 = xml.SelectSingleNode("//AlarmTypeLowerTemp2");
                if (AlarmTypeLowerTemp2 != null)
                {
                    tempcfg.AlarmTypeLowerTempValue[1] = Convert.ToInt32(AlarmTypeLowerTemp2.InnerText);
                }
                #endregion

                #region 湿度上限类型
                System.Xml.XmlNode AlarmTypeUpperHumi = xml.SelectSingleNode("//AlarmTypeUpperHumi");
                if (AlarmTypeUpperHumi != null)
                {
                    tempcfg.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(AlarmTypeUpperHumi.InnerText);
                }
                #endregion

                #region 湿度下限类型
                System.Xml.XmlNode AlarmTypeLowerHumi = xml.SelectSingleNode("//AlarmTypeLowerHumi");
                if (AlarmTypeLowerHumi != null)
                {
                    tempcfg.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(AlarmTypeLowerHumi.InnerText);
                }
                #endregion

                #region 温度上限报警延时 H3
                System.Xml.XmlNode AlarmDelayUpperTemp3 = xml.SelectSingleNode("//AlarmDelayUpperTemp3");
                if (AlarmDelayUpperTemp3 != null)
                {
                    // Delays are read as integers, so a decimal delay in the file ends parsing
                    // with null.
                    tempcfg.AlarmDelayUpperTempValue[2] = Convert.ToInt32(AlarmDelayUpperTemp3.InnerText);
                }
                #endregion

                #region 温度上限报警延时 H2
                System.Xml.XmlNode AlarmDelayUpperTemp2 = xml.SelectSingleNode("//AlarmDelayUpperTemp2");
                if (AlarmDelayUpperTemp2 != null)
                {
                    tempcfg.AlarmDelayUpperTempValue[1] = Convert.ToInt32(AlarmDelayUpperTemp2.InnerText);
                }
                #endregion


                #region 温度上限报警延时 H1
                System.Xml.XmlNode AlarmDelayUpperTemp1 = xml.SelectSingleNode("//AlarmDelayUpperTemp1");
                if (AlarmDelayUpperTemp1 != null)
                {
                    tempcfg.AlarmDelayUpperTempValue[0] = Convert.ToInt32(AlarmDelayUpperTemp1.InnerText);
                }
                #endregion

                #region 温度下限报警延时 L1
                System.Xml.XmlNode AlarmDelayLowerTemp1 = xml.SelectSingleNode("//AlarmDelayLowerTemp1");
                if (AlarmDelayLowerTemp1 != null)
                {
                    tempcfg.AlarmDelayLowerTempValue[0] = Convert.ToInt32(AlarmDelayLowerTemp1.InnerText);
                }
                #endregion

                #region 温度下限报警延时 L2
                System.Xml.XmlNode AlarmDelayLowerTemp2 = xml.SelectSingleNode("//AlarmDelayLowerTemp2");
                if (AlarmDelayLowerTemp2 != null)
                {
                    tempcfg.AlarmDelayLowerTempValue[1] = Convert.ToInt32(AlarmDelayLowerTemp2.InnerText);
                }
                #endregion

                #region 湿度上限报警延时
                System.Xml.XmlNode AlarmDelayUpperHumi = xml.SelectSingleNode("//AlarmDelayUpperHumi");
                if (AlarmDelayUpperHumi != null)
                {
                    tempcfg.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(AlarmDelayUpperHumi.InnerText);
                }
                #endregion

                #region 湿度下限报警延时
                System.Xml.XmlNode AlarmDelayLowerHumi = xml.SelectSingleNode("//AlarmDelayLowerHumi");
                if (AlarmDelayLowerHumi != null)
                {
                    tempcfg.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(AlarmDelayLowerHumi.InnerText);
                }
                #endregion

                #region 探头模式
                System.Xml.XmlNode ProbeType = xml.SelectSingleNode("//ProbeType");
                if (ProbeType != null)
                {
                    // ProbeType fills SensorTypeValue, the field saveTemplate sets from the
                    // lcbxProbeMode index.
                    tempcfg.SensorTypeValue = Convert.ToInt32(ProbeType.InnerText);
                }
                #endregion

                #region 单位
                System.Xml.XmlNode TempUnit = xml.SelectSingleNode("//TempUnit");
                if (TempUnit != null)
                {
                    // TempUnit fills SensorTempUnitVAL.
                    tempcfg.SensorTempUnitVAL = Convert.ToInt32(TempUnit.InnerText);
                }
                #endregion

                #region 光照
                System.Xml.XmlNode Illumination = xml.SelectSingleNode("//Illumination");
                if (Illumination != null)
                {
                    // Illumination is read as an integer flag like the other options.
                    tempcfg.IlluminationValue = Convert.ToInt32(Illumination.InnerText);
                }
                #endregion

                #region 途程
                System.Xml.XmlNode TravelID = xml.SelectSingleNode("//TravelID");
                if (TravelID != null)
                {
                    // The travel ID is kept as text in TravelNum with no conversion, so this step
                    // cannot fail.
                    tempcfg.TravelNum = TravelID.InnerText;
                }
                #endregion

                #region 途程描述
                System.Xml.XmlNode TravelDesc = xml.SelectSingleNode("//TravelDesc");
                if (TravelDesc != null)
                {
                    tempcfg.TravelDesc = TravelDesc.InnerText;
                }
                #endregion

                #region 设备备注
                System.Xml.XmlNode DeviceName = xml.SelectSingleNode("//DeviceName");
                if (DeviceName != null)
                {
                    // DeviceName is read last. Text fields never throw, so reaching this point
                    // means every numeric element that was present converted.
                    tempcfg.DeviceName = DeviceName.InnerText;
                }
                #endregion
                // The object is returned only after every element has been read, so callers never
                // get a partly parsed template.
                return tempcfg;
            }
            catch (Exception)
            {
                // A template that cannot be parsed whole is rejected.
                return null;
            }
        }
    }
}
