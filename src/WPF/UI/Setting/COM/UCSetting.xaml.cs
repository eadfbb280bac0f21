using LanroVel.Consts;
using LanroVel.Forms.Setting.COM;
using LanroVel.Models;
using LanroVel.Utils;
using LanroVel.WPF.Data;
using static LanroVel.WPF.Data.ComBoxItemSource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LanroVel.WPF.UI.Setting.COM
{
    public partial class UCSetting : UserControl
    {
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public static COMParameters GetParameters;
        public static int ModelValue;
        private DeviceInfo DeviceInfo;
        public event Action<COMParameters, int> EShowSetParameters;
        LangsRes LangsRes = new LangsRes();
        /// <summary>
        /// The list is rebuilt on every read, so it picks up the current language text for the
        /// disable entry.
        /// </summary>
        private List<string> ShortendedList => new List<string>
        {
            LangsRes.sDisable,
            "1M","2M","3M","4M","5M"
        };
        /// <summary>
        /// Captured once when the instance is created, so this field and the static GetParameters
        /// refer to the same object only if the static is assigned before construction.
        /// </summary>
        private COMParameters Parameters = GetParameters;
        private int secondColWidth = 160;
        /// <summary>
        /// While true, Layout and ParameterIsEnabledChanged do their work; the first full Layout
        /// pass and SaveParameters set it to false, so later enable changes no longer rearrange the
        /// grid.
        /// </summary>
        bool SetIsEnable = true;
        private List<string> tempUnitList = new List<string> { "°C", "°F" };


        public UCSetting()
        {
            InitializeComponent();
            SetIsEnable = true;
            // With no parameters the control stays empty and the interval handler is never
            // attached, so the logging span box is not updated.
            if (GetParameters != null)
            {
                LoadParameters(GetParameters);
                this.ucInterval.DateTimeChanged += this.UcInterval_DateTimeChanged;

            }
        }

        private void UcInterval_DateTimeChanged(DateTime obj)
        {


            var h = obj.Hour;
            var m = obj.Minute;
            var s = obj.Second;

            // The logging span is one interval times (capacity - 1), the number of gaps between
            // stored records. Example: a 00:05:00 interval with capacity 16000 gives 300 * 15999 =
            // 4799700 seconds.
            var s3 = (h * 3600 + m * 60 + s) * (GetParameters.DevicerCapacityMax - 1);

            tbCycle.Text = Public.TimeToString(s3, false);
        }

        private void LoadParameters(COMParameters p)
        {
            // IndexOf returns -1 for a description not in the list, which leaves the combo box
            // with no selection.
            Func<List<string>, string, int> IndexOf = (lst, s) => { return lst.IndexOf(s); };
            DeviceInfo = new DeviceInfo(p);
            this.tbDeviceTime.DataContext = DeviceInfo;
            this.tbSerialNumber.DataContext = DeviceInfo;
            this.tbTravelDesc.DataContext = DeviceInfo;
            this.ucInterval.DataContext = DeviceInfo;
            this.ucInterval.DateTimeValue = DataProvider.SecondsToDateTime(p.IntervalValue);
            this.probModeImage.DataContext = DeviceInfo;

            this.ucTempCailp.DataContext = DeviceInfo;
            this.ucHumiCailp.DataContext = DeviceInfo;
            this.tbTempUpper.DataContext = DeviceInfo;
            this.tbTempLower.DataContext = DeviceInfo;
            this.tbHumiUpper.DataContext = DeviceInfo;
            this.tbHumiLower.DataContext = DeviceInfo;

            this.tbTempCailpUnit.DataContext = DeviceInfo;
            this.tbHumiCailpUnit.DataContext = DeviceInfo;
            this.tbAlarmUpper1Unit.DataContext = DeviceInfo;
            this.tbAlarmLower1Unit.DataContext = DeviceInfo;
            this.tbAlarmUpper2Unit.DataContext = DeviceInfo;
            this.tbAlarmLower2Unit.DataContext = DeviceInfo;

            this.cmbStartDelayTime.ItemsSource = DataProvider.GetComboBoxItemsSource(
                        Base.delayTimeHours.Select(s => s.Key).ToList());
            this.cmbStartDelayTime.SelectedIndex = IndexOf(
                        Base.delayTimeHours.Select(s => s.Key).ToList(), p.DelayTimeDSC);

            this.cmbButtonStop.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            this.cmbButtonStop.SelectedIndex = IndexOf(p.EnableDisableCollection, p.ButtonStopAllowDesc);

            this.cmbStorageMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.StroageModelCollection);
            this.cmbStorageMode.SelectedIndex = IndexOf(p.StroageModelCollection, p.StroageModelDesc);
            this.cmbStorageMode.IsEnabled = p.StroageModelAvailable;

            this.cmbTempUnit.ItemsSource = DataProvider.GetComboBoxItemsSource(this.tempUnitList);
            this.cmbTempUnit.SelectedIndex = IndexOf(this.tempUnitList, Public.Sensor1Unit);

            this.cmbProbeMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.SensorTypeTempCollection);
            this.cmbProbeMode.SelectedIndex = IndexOf(p.SensorTypeTempCollection, p.SensorTypeTempDesc);
            this.cmbProbeMode.IsEnabled = p.SensorSetAvailable;

            this.cmbKeyTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            this.cmbKeyTone.SelectedIndex = IndexOf(p.EnableDisableCollection, p.KeyToneAllowDesc);
            this.cmbKeyTone.IsEnabled = p.KeyToneAllowAvailable;

            this.cmbAlarmTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneAllowCollection);
            this.cmbAlarmTone.SelectedIndex = IndexOf(p.AlarmToneAllowCollection, p.AlarmToneAllowDesc);
            this.cmbAlarmTone.IsEnabled = p.AlarmToneAllowAvailable;

            this.cmbAlarmToneInertval.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneInervalCollection);
            this.cmbAlarmToneInertval.SelectedIndex = IndexOf(p.AlarmToneInervalCollection, p.AlarmToneInervalDesc);
            // The tone interval is usable only when the alarm tone is on; index 0 is treated as
            // the off entry.
            this.cmbAlarmToneInertval.IsEnabled = p.AlarmToneInervalAvailable && this.cmbAlarmTone.SelectedIndex > 0;

            this.cmbDisplayTime.ItemsSource = DataProvider.GetComboBoxItemsSource(p.DisplayTimeCollection);
            this.cmbDisplayTime.SelectedIndex = IndexOf(p.DisplayTimeCollection, p.DisplayTimeDesc);
            this.cmbDisplayTime.IsEnabled = p.DispalyTimeAvailable;

            this.cmbIntervalShortened.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            this.cmbIntervalShortened.SelectedIndex = IndexOf(p.EnableDisableCollection, p.IntervalShortenedDesc);
            this.cmbIntervalShortened.IsEnabled = p.IntervalShortenedAvailable;

            // Devices without a selectable probe mode get a compact layout: the calibration, key
            // tone and alarm tone controls move left into the columns the probe mode would take,
            // and the probe image row collapses to height 0.
            if (!p.SensorSetAvailable && p.SensorTypeTempCollection.Count == 0)
            {
                Grid.SetColumn(this.tbCailp1, 0);
                Grid.SetColumn(this.ucTempCailp, 1);
                Grid.SetColumn(this.tbTempCailpUnit, 1);

                Grid.SetColumn(this.tbCailp2, 2);
                Grid.SetColumn(this.ucHumiCailp, 3);
                Grid.SetColumn(this.tbHumiCailpUnit, 3);

                Grid.SetColumn(this.lbKeyTone, 4);
                Grid.SetColumn(this.cmbKeyTone, 5);

                Grid.SetColumn(this.lbAlarmToneAllow, 6);
                Grid.SetColumn(this.cmbAlarmTone, 7);
                Grid.SetRow(this.lbAlarmToneAllow, 5);
                Grid.SetRow(this.cmbAlarmTone, 5);

                Grid.SetColumn(this.lbAlarmToneInerval, 0);
                Grid.SetColumn(this.cmbAlarmToneInertval, 1);
                secondColWidth = 150;

                this.cmbProbeMode.Visibility = Visibility.Hidden;
                this.lbProbeMode.Visibility = Visibility.Hidden;
                this.gridControl.RowDefinitions[7].Height=new System.Windows.GridLength(0);

                this.tbDeviceTime.Width 
                    = this.cmbStartDelayTime.Width 
                    = this.cmbStorageMode.Width 
                    = this.tbTempUpper.Width 
                    = secondColWidth;

                this.tbCailp1.Margin = new System.Windows.Thickness(5,0,0,0);
                this.lbAlarmToneInerval.Margin = new System.Windows.Thickness(5, 0, 0, 0);

                this.lbAlarmToneAllow.Margin = new System.Windows.Thickness(30, 0, 0, 0);
                this.tbAlarmUpper1Unit.Margin = new System.Windows.Thickness(secondColWidth + 15, 0, 0, 0);

                // Only these model values have a second sensor channel in the compact layout;
                // other models keep the second-sensor fields disabled.
                if (GetParameters.ModelValue ==41 || GetParameters.ModelValue ==42 
                    || GetParameters.ModelValue ==43 || GetParameters.ModelValue ==44)
                {
                    this.tbHumiUpper.IsEnabled = true;
                    this.tbHumiLower.IsEnabled = true;
                    this.ucHumiCailp.IsEnabled = true;
                }
                else {
                    this.tbHumiUpper.IsEnabled = false;
                    this.tbHumiLower.IsEnabled = false;
                    this.ucHumiCailp.IsEnabled = false;
                }

            }
            this.tbUpper2.Text = T._("上限") + "(" + Public.Sensor2Name + ")";
            this.tbLower2.Text = T._("下限") + "(" + Public.Sensor2Name + ")";
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The device clock is read once, then advanced locally each second instead of being
            // polled from the device.
            timer.Interval = 1000;
            timer.Tick += (s1, e1) =>
            {
                DeviceInfo.DeviceTime = DeviceInfo.DeviceTime.AddSeconds(1);
            };
            timer.Start();
            Layout();
            // Called with null arguments so the probe image, sensor labels and layout match the
            // loaded selection before the user makes a change.
            CmbProbeMode_SelectionChanged(null, null);
        }

        /// <summary>
        /// Packs the visible controls in rows 3 to 6 into consecutive grid cells, then pulls the
        /// alarm section up directly under the last used row. It runs only once while SetIsEnable
        /// is true, because it removes row definitions and a second pass would work on shifted
        /// rows.
        /// </summary>
        private void Layout()
        {
            try
            {
                if (!SetIsEnable)
                {
                    return;
                }


                // Saved here and put back at the end, because the loop below enables every control
                // it moves.
                bool humiCailpWasEnabled = this.ucHumiCailp.IsEnabled;
                bool IsChanged = false;
                int start = 3;
                int index = -1;
                int maxRow = 7;
                // English labels are longer, so the first-column inputs and the probe image offset
                // are wider outside Chinese.
                int cmbWidth = T.CurrLang == "zh" ? secondColWidth : 215;
                double interMargin = T.CurrLang == "zh" ? 80.0 : 165;


                // When the probe image is shown, the probe mode picker takes row 5 columns 0-1 and
                // the image sits in row 6, and both are left out of the packing loop.
                bool ProbModeIsVisibility = this.cmbProbeMode.Visibility == Visibility.Visible  && DeviceInfo.ProbModeIamgeFile!= null;


                List<UIElement> list = new List<UIElement>();
                if (ProbModeIsVisibility)
                {
                    Grid.SetRow(this.lbProbeMode, 5);
                    Grid.SetColumn(this.lbProbeMode, 0);
                    Grid.SetRow(this.cmbProbeMode, 5);
                    Grid.SetColumn(this.cmbProbeMode, 1);

                    Grid.SetRow(this.probModeImage, 6);
                    Grid.SetColumn(this.probModeImage, 0);

                }
               
                if (DeviceInfo.ProbModeIamgeFile == null)
                {
                    // Row 7 is given height again only while the full set of 11 rows still exists,
                    // that is before any rows have been removed.
                    if (this.gridControl.RowDefinitions.Count == 11)
                    {
                        this.gridControl.RowDefinitions[7].Height = new System.Windows.GridLength(45);
                    }
                    probModeImage.Visibility = Visibility.Hidden;
                }


                foreach (UIElement item in gridControl.Children)
                {
                    var myRow = Grid.GetRow(item);
                    var myColumn = Grid.GetColumn(item);
                    // Only visible controls in rows 3 to 6 are repacked; hidden ones keep their
                    // cells and leave no gaps.
                    if (myRow >= start && myRow < maxRow
                        && item.Visibility == Visibility.Visible )
                    {
                        if (!ProbModeIsVisibility  || 
                            (item != this.lbProbeMode && item != this.cmbProbeMode && item!=this.probModeImage))
                        {
                            list.Add(item);
                        }
                    }
                    if (myColumn == 0 && myRow>=3 &&myRow<=6 && item is TextBlock )
                    {
                        (item as TextBlock).Margin = new Thickness(5, 0, 0, 0);
                    }

                }
                this.SetIsEnable = false;
                foreach (UIElement item in list)
                {

                    // A unit label that follows a calibration box shares that box's cell, so the
                    // column index does not advance after it.
                    if (!IsChanged)
                    {
                        // Column indices run from 0 to 7; after column 7 the item wraps to column
                        // 0 of the next row.
                        if (index >= maxRow)
                        {
                            start++;
                            index = 0;
                        }
                        else
                        {
                            index++;
                        }
                    }


                    if (ProbModeIsVisibility)
                    {
                        // In rows 5 and 6 the first two columns belong to the probe picker and
                        // image, so items there start at column 2.
                        if ((start == 5 && index < 2) || (start == 6 && index < 2)) { index += 2; }
                    }

                    Grid.SetRow(item, start);
                    Grid.SetColumn(item, index);
                    item.IsEnabled = true;
                    item.Visibility = Visibility.Visible;

                    if (item is TextBlock)
                    {
                        TextBlock tb = item as TextBlock;

                        if (index == 0)
                        {
                            tb.Margin = new Thickness(5, 0, 0, 0);
                        }
                        else {
                            tb.Margin = new Thickness(30, 0, 0, 0);
                        }
                    }

                    // Marks whether the next item should reuse this cell (see the check at the top
                    // of the loop).
                    IsChanged = item == this.tbTempCailpUnit || item == this.tbHumiCailpUnit;
                }

                // The probe image fills row 6, so the alarm section must begin after it.
                if (ProbModeIsVisibility)
                {
                    start = 7;
                    
                }

                var RowAlarm = Grid.GetRow(lbAlarmSet);

                // Removes the empty rows between the last used row and the alarm heading. Example:
                // last row 4 with the heading in row 8 removes rows 5 to 7 and moves the heading
                // to row 5 and the limits to row 6.
                if ((RowAlarm - start) > 1)
                {
                    this.gridControl.RowDefinitions.RemoveRange(start + 1, RowAlarm - start - 1);
                    Grid.SetRow(lbAlarmSet, start + 1);
                    RowAlarm = Grid.GetRow(lbAlarmSet);
                    Grid.SetRow(tbUpper1, RowAlarm + 1);
                    Grid.SetRow(tbTempUpper, RowAlarm + 1);
                    Grid.SetRow(tbAlarmUpper1Unit, RowAlarm + 1);
                    Grid.SetRow(tbLower1, RowAlarm + 1);
                    Grid.SetRow(tbTempLower, RowAlarm + 1);
                    Grid.SetRow(tbAlarmLower1Unit, RowAlarm + 1);

                    Grid.SetRow(tbUpper2, RowAlarm + 1);
                    Grid.SetRow(tbHumiUpper, RowAlarm + 1);
                    Grid.SetRow(tbAlarmUpper2Unit, RowAlarm + 1);
                    Grid.SetRow(tbLower2, RowAlarm + 1);
                    Grid.SetRow(tbHumiLower, RowAlarm + 1);
                    Grid.SetRow(tbAlarmLower2Unit, RowAlarm + 1);
                }
                // Unit labels are put back next to their calibration boxes wherever those ended
                // up, with a margin that clears the 160-wide box.
                start = Grid.GetRow(ucTempCailp);
                index = Grid.GetColumn(ucTempCailp);
                var humiCailpRow = Grid.GetRow(ucHumiCailp);
                var humiCailpColumn = Grid.GetColumn(ucHumiCailp);
                Grid.SetRow(tbTempCailpUnit, start);
                Grid.SetColumn(tbTempCailpUnit, index);

                Grid.SetRow(tbHumiCailpUnit, humiCailpRow);
                Grid.SetColumn(tbHumiCailpUnit, humiCailpColumn);
                this.tbTempCailpUnit.Margin = new Thickness(165, 0, 0, 0);
                this.tbHumiCailpUnit.Margin = new Thickness(165, 0, 0, 0);

                foreach (UIElement item in gridControl.Children)
                {
                    var column = Grid.GetColumn(item);
                    if (column == 1)
                    {
                        if (item is ComboBox)
                        {
                            (item as ComboBox).Width = cmbWidth;
                        }
                        else if (item is TextBox)
                        {
                            (item as TextBox).Width = cmbWidth;
                        }
                    }



                }

                this.ucHumiCailp.IsEnabled = humiCailpWasEnabled;
                // Shifts the image right so its right edge lines up with the right edge of the
                // probe mode picker.
                double infraredImageWidth = interMargin + this.cmbProbeMode.Margin.Left+ this.cmbProbeMode.Width - (this.probModeImage.Width);
                
                tbAlarmUpper1Unit.Margin = new Thickness(tbTempUpper.Width + 15, 0, 0, 0);
                this.probModeImage.Margin = new Thickness(infraredImageWidth, 0, 0, 0);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (!GetParameters.AlarmToneInervalAvailable)
                {
                    this.lbAlarmToneInerval.Visibility = Visibility.Hidden;
                    this.cmbAlarmToneInertval.Visibility = Visibility.Hidden;
                }


                // Called with null arguments to refresh the enabled state of the tone interval
                // picker after the layout pass.
                CmbAlarmTone_SelectionChanged(null, null);

            }
        }

        /// <summary>
        /// Hands the parameters to the EShowSetParameters subscriber and disables the whole control
        /// until that caller takes over. It must run after ValidateParameters has copied the form
        /// values into Parameters.
        /// </summary>
        public bool SaveParameters()
        {
            this.SetIsEnable = false;
            this.IsEnabled = false;
            EShowSetParameters?.Invoke(Parameters, 0);
            string infotext = T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}");
            infotext = string.Format(infotext, 
                Parameters.ModelDesc, 
                Parameters.SerialNum, 
                Parameters.RegulateTValue, 
                Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, infotext);

            return true;
        }

        /// <summary>
        /// Copies the form into Parameters and returns false at the first invalid field, after a
        /// message and focus on that field. Convert.ToSingle throws on text it cannot parse;
        /// BtnSave_Click catches that and shows the error.
        /// </summary>
        public bool ValidateParameters()
        {
            string sErr = "";

            if (!DataProvider.SetCOMSerialNum(tbSerialNumber.Text, ModelValue, out sErr))
            {
                Message.ShowInfo(T._("序列号格式错误"), true);
                tbSerialNumber.Focus();
                return false;
            }
            Parameters.SerialNum = sErr;
            var travelDesc = tbTravelDesc.Text;
            // A description over 100 characters is rejected without any message.
            if (travelDesc.Length > 100)
            {
                return false;
            }

            Parameters.TravelDesc = tbTravelDesc.Text.Trim();

            if (tbTempUpper.Text == string.Empty)
            {
                Message.ShowInfo(T._("报警值不可为空"), true);
                tbTempUpper.Focus();
                return false;
            }
            if (tbTempLower.Text == string.Empty)
            {
                Message.ShowInfo(T._("报警值不可为空"), true);
                tbTempLower.Focus();
                return false;
            }

            float Tupper = Convert.ToSingle(tbTempUpper.Text);
            float Tlower = Convert.ToSingle(tbTempLower.Text);


            // The upper limit must be at least 0.5 above the lower limit. Example: 25.0 and 24.6
            // are rejected, 25.0 and 24.5 pass.
            if (Tupper - Tlower < 0.5)
            {
                Message.ShowInfo(LangsRes.sTempUpper + T._("必须高于") + LangsRes.sTempLower, true);
                tbTempUpper.Focus();
                return false;
            }

            // Temperature limits must lie strictly inside the alarm range, while humidity limits
            // below may equal their range ends.
            if (Convert.ToSingle(tbTempUpper.Text) >= Parameters.AlarmRangeMaxTemp)
            {
                Message.ShowInfo(T._("温度上限值不能超过") + (Parameters.AlarmRangeMaxTemp - 1).ToString() + Public.Sensor1Unit, true);
                tbTempUpper.Focus();
                return false;
            }
            if (Convert.ToSingle(tbTempLower.Text) <= Parameters.AlarmRangeMinTemp)
            {
                Message.ShowInfo(T._("温度下限值不能低于") + (Parameters.AlarmRangeMinTemp + 1).ToString() + Public.Sensor1Unit, true);
                tbTempLower.Focus();
                return false;
            }

            // Humidity limits and calibration are read only for devices with a second alarm
            // channel; otherwise the earlier values stay in Parameters.
            if (Parameters.Sensor2AlarmAviable)
            {
                if (tbHumiUpper.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbHumiUpper.Focus();
                    return false;
                }

                if (tbHumiLower.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbHumiLower.Focus();
                    return false;
                }

                float Hupper = Convert.ToSingle(tbHumiUpper.Text);
                float Hlower = Convert.ToSingle(tbHumiLower.Text);

                if (Hupper - Hlower < 0.5)
                {
                    Message.ShowInfo(LangsRes.sHumiUpper + T._("必须高于") + LangsRes.sHumiLower, true);
                    tbHumiUpper.Focus();
                    return false;
                }

                if (Convert.ToSingle(tbHumiUpper.Text) > Parameters.AlarmRangeMaxHumi)
                {
                    Message.ShowInfo(T._("湿度上限值不能超过") + Parameters.AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit, true);
                    tbHumiUpper.Focus();
                    return false;
                }
                if (Convert.ToSingle(tbHumiLower.Text) < Parameters.AlarmRangeMinHumi)
                {
                    Message.ShowInfo(T._("湿度下限值不能低于") + Parameters.AlarmRangeMinHumi.ToString() + Public.Sensor2Unit, true);
                    tbHumiLower.Focus();
                    return false;
                }
                // Limits are entered in the displayed unit and converted with the channel's unit
                // value before they are stored.
                Parameters.UpperLimitHumiValue[0] = Public.TempValueFToC(Convert.ToSingle(tbHumiUpper.Text), Parameters.Sensor2HumiUnitVAL);
                Parameters.LowerLimitHumiValue[0] = Public.TempValueFToC(Convert.ToSingle(tbHumiLower.Text), Parameters.Sensor2HumiUnitVAL);

                Parameters.SetRegulateHValue((float)ucHumiCailp.Value);
            }

            // The unit is set before the temperature limits are converted below, because the
            // conversion uses SensorTempUnitVAL.
            Parameters.SetTempUnit(cmbTempUnit.Text);

            Parameters.IntervalValue = ucInterval.Seconds;
            if (Base.delayTimeHours.ContainsKey(cmbStartDelayTime.Text))
            {
                Parameters.DelayTimeValue = Base.delayTimeHours[cmbStartDelayTime.Text];
            }
            else
            {
                Parameters.DelayTimeValue = 0;
            }
            Parameters.SetButtonStopAllow(cmbButtonStop.Text);
            Parameters.SetKeyToneAllow(cmbKeyTone.Text);
            Parameters.SetAlarmToneAllow(cmbAlarmTone.Text);
            Parameters.SetAlarmToneInerval(cmbAlarmToneInertval.Text);
            Parameters.SetStorageModel(cmbStorageMode.Text);
            Parameters.SetSensorType(cmbProbeMode.Text);
            Parameters.SetDisplayTime(cmbDisplayTime.Text);
            Parameters.SetIntervalShortened(cmbIntervalShortened.Text);

            Parameters.UpperLimitTempValue[0] = Public.TempValueFToC(Convert.ToSingle(tbTempUpper.Text), Parameters.SensorTempUnitVAL);
            Parameters.LowerLimitTempValue[0] = Public.TempValueFToC(Convert.ToSingle(tbTempLower.Text), Parameters.SensorTempUnitVAL);
            Parameters.SetRegulateTValue((float)ucTempCailp.Value);

            return true;
        }

        /// <summary>
        /// Fills a template from the form without validation. Empty limit boxes store the
        /// placeholder limits from Public; limits are stored as typed, in the displayed unit.
        /// </summary>
        private bool SaveTemplate(
            ref COMParameters comTemplate)
        {

            comTemplate.DeviceProtocolMode = 0;
            comTemplate.IntervalType = 1;
            comTemplate.ModelValue = GetParameters.ModelValue;
            comTemplate.IntervalValue = ucInterval.Seconds;
            comTemplate.TravelDesc = tbTravelDesc.Text;
            if (Base.delayTimeHours.ContainsKey(cmbStartDelayTime.Text))
            {
                comTemplate.DelayTimeValue = Base.delayTimeHours[cmbStartDelayTime.Text];
            }
            else
            {
                comTemplate.DelayTimeValue = 0;
            }
            comTemplate.SetKeyToneAllow(cmbKeyTone.Text);
            comTemplate.SetStorageModel(cmbStorageMode.Text);
            comTemplate.SetSensorType(cmbProbeMode.Text);
            // The selection index is stored as well, since importing restores the probe mode by
            // index rather than by text.
            comTemplate.SensorTypeValue = cmbProbeMode.SelectedIndex;
            comTemplate.SetAlarmToneAllow(cmbAlarmTone.Text);
            comTemplate.SetAlarmToneInerval(cmbAlarmToneInertval.Text);
            comTemplate.SetDisplayTime(cmbDisplayTime.Text);
            comTemplate.SetButtonStopAllow(cmbButtonStop.Text);
            comTemplate.SetTempUnit(cmbTempUnit.Text);
            comTemplate.SetIntervalShortened(cmbIntervalShortened.Text);
            comTemplate.RegulateTValue = Convert.ToSingle(ucTempCailp.Value);
            comTemplate.RegulateHValue = Convert.ToSingle(ucHumiCailp.Value);
            if (tbTempUpper.Text == string.Empty)
            {
                comTemplate.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(comTemplate);
            }
            else
            {
                comTemplate.UpperLimitTempValue[0] = Convert.ToSingle(tbTempUpper.Text);
            }
            if (tbTempLower.Text == string.Empty)
            {
                comTemplate.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(comTemplate);
            }
            else
            {
                comTemplate.LowerLimitTempValue[0] = Convert.ToSingle(tbTempLower.Text);
            }
            if (tbHumiUpper.Text == string.Empty)
            {
                comTemplate.UpperLimitHumiValue[0] = Public.UnsedUpperSensor2(comTemplate);
            }
            else
            {
                comTemplate.UpperLimitHumiValue[0] = Convert.ToSingle(tbHumiUpper.Text);
            }
            if (tbHumiLower.Text == string.Empty)
            {
                comTemplate.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(comTemplate);
            }
            else
            {
                comTemplate.LowerLimitHumiValue[0] = Convert.ToSingle(tbHumiLower.Text);
            }

            return true;

        }

        /// <summary>
        /// Loads a template into the form; returns false if any assignment throws, and in that case
        /// the form may be partly filled.
        /// </summary>
        private bool AssignmentFromTemplate(
                    COMParameters comTemplate)
        {
            try
            {
                tbTravelDesc.Text = comTemplate.TravelDesc;

                ucInterval.SetDateTime = DataProvider.SecondsToDateTime(comTemplate.IntervalValue);
                cmbKeyTone.Text = comTemplate.KeyToneAllowDesc;
                cmbStorageMode.Text = comTemplate.StroageModelDesc;
                // Setting the index raises CmbProbeMode_SelectionChanged, which resets both
                // calibration values to 0, so the calibration values are assigned after this line.
                cmbProbeMode.SelectedIndex = comTemplate.SensorTypeValue;
                cmbStartDelayTime.Text = comTemplate.DelayTimeDSC;
                cmbAlarmTone.Text = comTemplate.AlarmToneAllowDesc;
                cmbAlarmToneInertval.Text = comTemplate.AlarmToneInervalDesc;
                cmbDisplayTime.Text = comTemplate.DisplayTimeDesc;
                cmbButtonStop.Text = comTemplate.ButtonStopAllowDesc;
                cmbTempUnit.Text = comTemplate.Sensor1TempUnitDesc;
                cmbIntervalShortened.Text = comTemplate.IntervalShortenedDesc;

                // Either placeholder value in a limit field means no limit was set, so the box is
                // left empty.
                if (comTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(comTemplate) || comTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(comTemplate))
                {
                    tbTempUpper.Text = "";
                }
                else
                {
                    tbTempUpper.Text = comTemplate.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint);
                }

                if (comTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(comTemplate) || comTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(comTemplate))
                {
                    tbTempLower.Text = "";
                }
                else
                {
                    tbTempLower.Text = comTemplate.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint);
                }

                ucTempCailp.Value = comTemplate.RegulateTValue;


                if (comTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(comTemplate) || comTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(comTemplate))
                {
                    tbHumiUpper.Text = "";
                }
                else
                {
                    tbHumiUpper.Text = comTemplate.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                }

                if (comTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(comTemplate) || comTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(comTemplate))
                {
                    tbHumiLower.Text = "";
                }
                else
                {
                    tbHumiLower.Text = comTemplate.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                }

                ucHumiCailp.Value = comTemplate.RegulateHValue;


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                if (ValidateParameters())
                {
                    SaveParameters();
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the template as encrypted XML text to a .ecfg file; a cancelled dialog writes
        /// nothing.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            var nas = new ParameterTemplate();
            COMParameters comTemplate = new COMParameters();
            SaveTemplate(ref comTemplate);
            var dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "File(*.ecfg)|*.ecfg";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var xmlString = nas.CreateXML(comTemplate);
                var textEncrypt = nas.TextEncrypt(xmlString, "ecfg");
                var sw = System.IO.File.CreateText(dialog.FileName);
                sw.Write(textEncrypt);
                sw.Flush();
                sw.Close();

                Message.ShowInfo(T._("导出成功"), true);
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
            }
        }

        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "File(*.ecfg)|*.ecfg";
            COMParameters comTemplate = new COMParameters();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                comTemplate = DataProvider.COMDecodeEcfg(dialog.FileName);
                if (comTemplate != null)
                {
                    // A template is accepted only for the same model value as the connected
                    // device.
                    if (comTemplate.ModelValue == GetParameters.ModelValue)
                    {
                        if (this.AssignmentFromTemplate(comTemplate))
                        {
                            Message.ShowInfo(T._("导入模板成功"), true);
                            logger.Info(Actions.CONFIGURE_DEVICE, "导入模板成功");
                        }
                        else
                        {
                            Message.ShowInfo(T._("导入模板失败"), true);
                            logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                        }

                    }
                    else
                    {
                        Message.ShowInfo(T._("导入模板失败"), true);
                        logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                    }
                }
                else
                {
                    Message.ShowInfo(T._("导入模板失败"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                }
            }
        }



        private void CmbTempUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sel = cmbTempUnit.SelectedItem as ComboxItem;
            if (sel == null)
            {
                Parameters.SetTempUnit(cmbTempUnit.Text);

            }
            else
            {
                Parameters.SetTempUnit(sel.Name);

                DeviceInfo.TempUnit = sel.Name;
                DeviceInfo.HumiUnit = Public.Sensor2Unit;



            }
        }

        private void CmbAlarmTone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.cmbAlarmToneInertval.IsEnabled = this.cmbAlarmTone.SelectedIndex > 0 && GetParameters.AlarmToneInervalAvailable ;
        }

        private void CmbProbeMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var width = 0;

                var probeMode = cmbProbeMode.SelectedItem as ComboxItem;
                if (probeMode == null) return;
                // These models have a selectable probe: each mode sets its own image and the
                // second-channel calibration range, which is ±20 in steps of 1 for humidity and ±5
                // in steps of 0.1 for a second temperature probe.
                if (GetParameters.ModelValue == 62 || GetParameters.ModelValue == 61 || GetParameters.ModelValue == 63)
                {
                    if (probeMode.Name == T._("温度+湿度(双传感器T+H)"))
                    {
                        width = 12;
                        DeviceInfo.ProbModeIamgeFile = System.Windows.Forms.Application.StartupPath + "\\images\\icons\\sensor1.jpg";


                        this.ucHumiCailp.IsEnabled = true;
                        this.tbHumiUpper.IsEnabled = true;
                        this.tbHumiLower.IsEnabled = true;
                        this.ucHumiCailp.CalibrationRangMaxValue = 20;
                        this.ucHumiCailp.CalibrationRangMinValue = -20;
                        this.ucHumiCailp.CalibrationIncremnt = 1;

                    }
                    else if (probeMode.Name == T._("双温度(双传感器T+T)"))
                    {
                        width = 0;
                        DeviceInfo.ProbModeIamgeFile = System.Windows.Forms.Application.StartupPath + "\\images\\icons\\sensor1.jpg";

                        this.ucHumiCailp.IsEnabled = true;
                        this.tbHumiUpper.IsEnabled = true;
                        this.tbHumiLower.IsEnabled = true;
                        this.ucHumiCailp.CalibrationRangMaxValue = 5;
                        this.ucHumiCailp.CalibrationRangMinValue = -5;
                        this.ucHumiCailp.CalibrationIncremnt = 0.1;

                    }
                    else if (probeMode.Name == T._("温度+湿度(单传感器H)"))
                    {
                        width = 12;
                        DeviceInfo.ProbModeIamgeFile = System.Windows.Forms.Application.StartupPath + "\\images\\icons\\sensor2.jpg";

                        this.ucHumiCailp.IsEnabled = true;
                        this.tbHumiUpper.IsEnabled = true;
                        this.tbHumiLower.IsEnabled = true;
                        this.ucHumiCailp.CalibrationRangMaxValue = 20;
                        this.ucHumiCailp.CalibrationRangMinValue = -20;
                        this.ucHumiCailp.CalibrationIncremnt = 1;
                    }
                    else
                    {
                        DeviceInfo.ProbModeIamgeFile = null;
                    }
                }
                else
                {
                    DeviceInfo.ProbModeIamgeFile = null;
                    if (GetParameters.ModelValue == 41 || GetParameters.ModelValue == 42
                                || GetParameters.ModelValue == 43 || GetParameters.ModelValue == 44)
                    {
                        this.tbHumiUpper.IsEnabled = true;
                        this.tbHumiLower.IsEnabled = true;
                        this.ucHumiCailp.IsEnabled = true;
                        this.ucHumiCailp.CalibrationRangMaxValue = 20;
                        this.ucHumiCailp.CalibrationRangMinValue = -20;
                        this.ucHumiCailp.CalibrationIncremnt = 1;
                    }
                    else
                    {
                        this.tbHumiUpper.IsEnabled = false;
                        this.tbHumiLower.IsEnabled = false;
                        this.ucHumiCailp.IsEnabled = false;
                    }

                    if (GetParameters.ModelValue == 80)
                    {
                        if (probeMode.Name == T._("内置温度"))
                        {
                            this.tbHumiUpper.IsEnabled = false;
                            this.tbHumiLower.IsEnabled = false;
                            this.ucHumiCailp.IsEnabled = false;
                        }
                        else
                        {
                            this.tbHumiUpper.IsEnabled = true;
                            this.tbHumiLower.IsEnabled = true;
                            this.ucHumiCailp.IsEnabled = true;
                            this.ucHumiCailp.CalibrationRangMaxValue = 20;
                            this.ucHumiCailp.CalibrationRangMinValue = -20;
                            this.ucHumiCailp.CalibrationIncremnt = 1;
                        }
                    }
                }

                // The sensor type is applied before reading the names and units, since these come
                // from it, and the labels and unit text below depend on them.
                Parameters.SetSensorType(probeMode.Name);
                Public.Sensor1Name = Parameters.Sensor1TempName;
                Public.Sensor2Name = Parameters.Sensor2HumiName;
                Public.Sensor1Unit = Parameters.Sensor1TempUnitDesc;
                Public.Sensor2Unit = Parameters.Sensor2HumiUnitDesc;

                this.tbCailp1.Text = T._("校正") + "(" + Public.Sensor1Name + ")";
                this.tbUpper1.Text = T._("上限") + "(" + Public.Sensor1Name + ")";
                this.tbLower1.Text = T._("下限") + "(" + Public.Sensor1Name + ")";

                this.tbCailp2.Text = T._("校正") + "(" + Public.Sensor2Name + ")";
                this.tbUpper2.Text = T._("上限") + "(" + Public.Sensor2Name + ")";
                this.tbLower2.Text = T._("下限") + "(" + Public.Sensor2Name + ")";

                DeviceInfo.TempUnit = Public.Sensor1Unit;
                DeviceInfo.HumiUnit = Public.Sensor2Unit;


                // Any calibration offset is reset to 0 on every probe change, because its range
                // and meaning change with the probe.
                ucTempCailp.Value = ucHumiCailp.Value = 0;
                // The conditional applies only to the 400: Chinese always gets 245, other
                // languages get 400 - width.
                probModeImage.Width = T.CurrLang == "zh" ? 245 : 400 - width;
               
                Layout();
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }

        private void TbTravelDesc_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                var ss = sender as TextBox;
                if (ss != null)
                {
                    var text = ss.Text;

                    // Input stops at 99 characters, which keeps the description under the
                    // 100-character limit checked in ValidateParameters.
                    if (text.Length >= 99)
                    {
                        e.Handled = true;
                        return;
                    }

                    var str = e.Text;
                    // The pattern covers the CJK Unified Ideographs block from U+4E00 to U+9FBB.
                    if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fbb]+$"))  //禁止输入中文字符和字符串
                    {
                        if (ss.Text.Contains(str))
                        {
                            ss.Text = ss.Text.Replace(str, "");
                            ss.Select(ss.Text.Length, 0);
                        }
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }

        private void AlarmValueMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                var textSender = sender as TextBox;
                if (textSender != null && textSender.Text != "")
                {

                    textSender.Text = DataProvider.ToStringEx(Convert.ToDouble(textSender.Text), 1);
                }
            }
            catch (Exception ex) { }

        }

        private void AlarmValueLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                var textSender = sender as TextBox;
                if (textSender != null && textSender.Text != "")
                {

                    textSender.Text = DataProvider.ToStringEx(Convert.ToDouble(textSender.Text), 1);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shared by all four alarm limit boxes.
        /// </summary>
        private void TbTempUpper_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                var ss = sender as TextBox;

                var str = e.Text;
                if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fbb]+$"))  //禁止输入中文字符和字符串
                {
                    if (ss.Text.Contains(str))
                    {
                        ss.Text = ss.Text.Replace(str, "");
                        ss.Select(ss.Text.Length, 0);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows only digit keys, minus and decimal point. A minus is accepted only in an empty
        /// box, and a second decimal point is refused.
        /// </summary>
        private void TbTempUpper_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Back)
                {
                    return;
                }
                var ss = sender as TextBox;
                if (!System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "[0-9]+$"))
                {
                    if (e.Key != Key.Subtract && e.Key != Key.OemMinus && e.Key != Key.Decimal && e.Key != Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }

                    if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                    {
                        // Text that is selected is about to be replaced, so only the unselected
                        // part is checked for an existing point.
                        if (ss.Text.Substring(0, ss.Text.Length - ss.SelectionLength).Contains("."))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (ss.Text == "")
                        {
                            ss.Text = "0.";
                        }
                    }
                    if (e.Key == Key.Subtract || e.Key == Key.OemMinus)
                    {
                        var subString = ss.Text.Substring(0, ss.Text.Length - ss.SelectionLength);
                        if (subString.Contains("-"))
                        {
                            e.Handled = true;
                            return;
                        }
                        else if (subString != "")
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cleans up pasted or typed text: drops the new input if it adds a space or a minus not at
        /// the start, turns a bare "." into "0." or "-0.", and cuts the text to one decimal place.
        /// Example: "12.345" becomes "12.3".
        /// </summary>
        private void TbTempUpper_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var ss = sender as TextBox;
                if (ss != null)
                {
                    TextChange[] Change;
                    Change = new TextChange[e.Changes.Count];
                    e.Changes.CopyTo(Change, 0);
                    var offset = Change[0].Offset;
                    if (Change[0].AddedLength > 0)
                    {
                        if (ss.Text.IndexOfAny(new char[] { ' ', '-' }) != -1 && ss.Text.IndexOf('-') != 0)
                        {
                            ss.Text = ss.Text.Remove(offset, Change[0].AddedLength);
                        }
                        if (ss.Text == ".")
                        {
                            ss.Text = "0.";
                        }
                        else if (ss.Text == "-.")
                        {
                            ss.Text = "-0.";
                        }

                        if (ss.Text.Contains("."))
                        {
                            int dotIndex = ss.Text.IndexOf(".");

                            // Text longer than one digit after the point is truncated, not
                            // rounded.
                            if (ss.Text.Length - dotIndex > 2)
                            {
                                ss.Text = ss.Text.Remove(dotIndex + 2);
                            }
                        }
                    }

                }

                ss.Select(ss.Text.Length, 0);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// A disabled option is hidden together with the label in the column to its left, so the
        /// device shows only what it supports. Layout then packs the remaining visible controls.
        /// </summary>
        private void ParameterIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!SetIsEnable)
            {
                return;
            }

            if (sender is ComboBox)
            {
                var sss = sender as ComboBox;
                if (sss.IsEnabled)
                {
                    sss.Visibility = Visibility.Visible;
                }
                else
                {
                    sss.Visibility = Visibility.Hidden;
                    var column = Grid.GetColumn(sss);
                    var row = Grid.GetRow(sss);
                    var tbline = DataProvider.GetTextBlock(this.gridControl, column - 1, row);
                    if (tbline != null)
                    {
                        tbline.Visibility = Visibility.Hidden;
                    }
                   
                }

                if (sss == this.cmbProbeMode)
                {
                    this.probModeImage.Visibility = sss.Visibility;
                }
                if (sss == this.cmbAlarmTone)
                {
                    if (!GetParameters.AlarmToneInervalAvailable)
                    {
                        this.cmbAlarmToneInertval.Visibility = Visibility.Hidden;
                        this.lbAlarmToneInerval.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.cmbAlarmToneInertval.Visibility = sss.Visibility;
                        this.lbAlarmToneInerval.Visibility = sss.Visibility;
                    }
                }

            }

        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Offsets the button row by the width of the first two form columns so the buttons
                // line up with the input column.
                gridButton.ColumnDefinitions[0].Width = new GridLength(gridControl.ColumnDefinitions[0].ActualWidth + gridControl.ColumnDefinitions[1].ActualWidth);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
