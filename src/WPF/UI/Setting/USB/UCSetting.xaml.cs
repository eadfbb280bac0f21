namespace LanroVel.WPF.UI.Setting.USB
{
    using LanroVel.Consts;
    using LanroVel.Models;
    using LanroVel.Utils;
    using LanroVel.WPF.Controls;
    using LanroVel.WPF.Data;
    using static LanroVel.WPF.Data.ComBoxItemSource;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.IO;
    using System.Text.RegularExpressions;

    public partial class UCSetting : UserControl, System.Windows.Markup.IComponentConnector
    {
        #region 自定义变量

        #region 获取参数模板
        public static USBParameters GetParameters { get; set; }
        #endregion

        /// <summary>
        /// 设备信息
        /// </summary>
        public static DeviceInfo DeviceInfo;

        private LangsRes LangsRes = new LangsRes();
        /// <summary>
        /// 设备参数
        /// </summary>
        private USBParameters Parameters = GetParameters;

        /// <summary>
        /// 隐藏行集合，当grid包含子Ucontrol时，把父页面的grid传过来
        /// </summary>
        private List<RowDefinition> HiddeRowDefinitions = new List<RowDefinition>();

        /// <summary>
        /// 临时用于计算的记录间隔数值
        /// </summary>
        private int provisionalInterval;

        /// <summary>
        /// 临时用于计算的记录容量数值
        /// </summary>
        private int provisionalCapacity;
        private List<string> tempUnitList = new List<string> { "°C", "°F" };
        private bool SetIsEnable = true;

        //数据块融合
        TextBox CycBlock = new TextBox
        {
            Height = 25,
            Width = 150,
            Margin = new Thickness(10, 0, 0, 0),
            IsEnabled = false,
            TextAlignment = System.Windows.TextAlignment.Left,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
            VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
            Visibility = System.Windows.Visibility.Visible
        };

        private List<string> ShortendedList
        {
            get
            {
                // Index 0 is the disable text, followed by 1M–5M.
                return new List<string> { LangsRes.sDisable, "1M", "2M", "3M", "4M", "5M" };
            }
        }

        #endregion

        #region 自定义事件
        public event Action<USBParameters, int> EShowSetParameters;
        #endregion

        /// <summary>
        /// 判断设备名称是否超出最大值
        /// </summary>
        private bool IsDeviceNameMaxLen;

        #region 构造方法
        /// <summary>
        /// 初始化
        /// </summary>
        public UCSetting()
        {
            this.InitializeComponent();
            SetIsEnable = true;

            //数据块融合放入父Grid
            gridControl.Children.Add(CycBlock);
            // CycBlock is placed in the same cell as the days combo, and the radio handlers switch
            // which one is shown.
            Grid.SetRow(CycBlock, 5);
            Grid.SetColumn(CycBlock, 7);

            // Parameters are loaded before the interval handler is attached, so loading does not
            // rewrite CycBlock.
            this.LoadParameters(GetParameters);
            this.ucInterval.DateTimeChanged += this.UcInterval_DateTimeChanged;

        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 加载
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Layout();

            // This model value gets the extra GSP8ALayout after the common layout.
            if (GetParameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                GSP8ALayout();
            }
        }

        /// <summary>
        /// 界面布局
        /// <summary>
        private void Layout()
        {
            try
            {
                //是否参数配置行在gridControl.RowDefinitions中不是最后一行 
                bool isParameterBeforeLast = false;
                //从排位列表开始，是配置参数行，默认是第六行(7-1)
                int initialGridRows = 6;
                //列
                int initialGridCols = -1;
                int maxCol = 7;
                List<UIElement> childRolumn = new List<UIElement>();

                foreach (UIElement element in gridControl.Children)
                {
                    int element_RowIndex = Grid.GetRow(element);
                    int element_ColIndex = Grid.GetColumn(element);
                    //主页面控件定位
                    if (element_RowIndex == 2 && element_ColIndex > 1)
                    {
                        if (tbDeviceName.Visibility == Visibility.Collapsed)
                        {
                            // When the device name is hidden, the rest of row 2 shifts two columns
                            // left into the freed space. A label landing in column 0 gets the edge
                            // margin.
                            Grid.SetColumn(element, element_ColIndex - 2);
                            if (element is TextBlock)
                            {
                                TextBlock tempel = element as TextBlock;
                                if ((element_ColIndex - 2) == 0)
                                {
                                    tempel.Margin = new Thickness(5, 0, 0, 0);
                                }
                                else
                                    tempel.Margin = new Thickness(30, 0, 0, 0);
                            }
                        }
                        // The password box is widened to match the right-hand column only when it
                        // ends up in the last column.
                        if (Grid.GetColumn(tbPassWord) == 7)
                        {
                            tbPassWord.Width = tbTravelDesc.Width;
                        }
                        else
                        {
                            tbPassWord.Width = 150;
                        }
                    }
                    //记录可视配置行
                    if (element_RowIndex >= initialGridRows && element.Visibility == Visibility.Visible) //从第七行开始添加配置信息(7-1)
                    {
                        childRolumn.Add(element);
                    }
                }

                foreach (UIElement element in childRolumn)
                {
                    if (!isParameterBeforeLast) //不是最后一行
                    {
                        // The visible parameters flow left to right across eight columns (0–7)
                        // from row 6, and wrap to a new row after column 7.
                        if (initialGridCols >= maxCol)//控件大于或等于第四个
                        {
                            initialGridRows++;//使其行加一
                            initialGridCols = 0;
                        }
                        else
                            initialGridCols++;
                    }
                    //控件列排序
                    Grid.SetRow(element, initialGridRows);
                    Grid.SetColumn(element, initialGridCols);
                    element.IsEnabled = true;
                    element.Visibility = Visibility.Visible;
                    if (element is TextBlock)
                    {
                        TextBlock tempel = element as TextBlock;
                        //根据列值调整textblock的对齐方式
                        if (initialGridCols == 0)
                        {
                            tempel.Margin = new Thickness(5, 0, 0, 0);
                        }
                        else
                            tempel.Margin = new Thickness(30, 0, 0, 0);
                    }


                    // When the element just placed is a calibration unit label, the next element
                    // does not advance. It reuses that label's cell, because the labels are moved
                    // onto their numeric controls below.
                    isParameterBeforeLast = element == tbTempCailpUnit || element == tbHumiCailpUnit;
                }
                int tempRowIndex = Grid.GetRow(ucTempCailp);
                int tempColIndex = Grid.GetColumn(ucTempCailp);
                int humiCailpRowIndex = Grid.GetRow(ucHumiCailp);
                int humiCailpColIndex = Grid.GetColumn(ucHumiCailp);
                // The unit labels sit in the same cell as their calibration control, with a 165
                // margin, so they appear just right of the 150-wide box.
                Grid.SetRow(tbTempCailpUnit, tempRowIndex);
                Grid.SetColumn(tbTempCailpUnit, tempColIndex);
                Grid.SetRow(tbHumiCailpUnit, humiCailpRowIndex);
                Grid.SetColumn(tbHumiCailpUnit, humiCailpColIndex);
                tbTempCailpUnit.Margin = new Thickness(165, 0, 0, 0);
                tbHumiCailpUnit.Margin = new Thickness(165, 0, 0, 0);

                // Rows after the last filled row are removed. If the grid stops at row 7 out of 11
                // rows, rows 8–10 go.
                int numLine = gridControl.RowDefinitions.Count - initialGridRows;
                //去掉控件之后多余的行
                if (numLine > 1)
                {
                    gridControl.RowDefinitions.RemoveRange(initialGridRows + 1, numLine - 1);
                }
                foreach (UIElement element in gridControl.Children)
                {
                    if (Grid.GetColumn(element) >= maxCol)
                    {
                        if (element is ComboBox)
                        {
                            ComboBox temecmbbox = element as ComboBox;
                            temecmbbox.Width = tbTravelDesc.Width;
                            if (temecmbbox == cmbCycle)
                            {
                                lbCycUnit.Margin = new Thickness(temecmbbox.Width + 15, 0, 0, 0);
                            }
                        }
                        else if (element is TextBox)
                        {
                            TextBox temtxb = element as TextBox;
                            temtxb.Width = tbTravelDesc.Width;
                        }
                    }
                }

                // With no second sensor alarm, alarm rows 7 and 8 (the humidity rows) are removed.
                // They are kept in HiddeRowDefinitions so GSP8ALayout can add them back.
                if (!DeviceInfo.Sensor2AlarmAviable && gridAlarmControl.RowDefinitions.Count > 8)
                {
                    HiddeRowDefinitions.AddRange(new List<RowDefinition>() { this.gridAlarmControl.RowDefinitions[7], this.gridAlarmControl.RowDefinitions[8] });
                    this.gridAlarmControl.RowDefinitions.RemoveRange(7, 2);
                }

                // From here on ParameterIsEnabledChanged does nothing, and
                // CmbAlarmTone_SelectionChanged starts reacting. Layout runs once, on Loaded.
                SetIsEnable = false;
            }
            catch (Exception) { }
            finally
            {
                if (tbDeviceName.Visibility == Visibility.Collapsed && Grid.GetColumn(tbDeviceName) == 7)
                {
                    tbPassWord.Width = tbTravelDesc.Width;
                }
                // This runs even if the layout above throws. Null characters are stripped from the
                // stored password before it is shown.
                tbPassWord.Password = GetParameters.Password.Replace("\0", "");
                // The password box is editable only if the device allows passwords and the stored
                // flag is on.
                tbPassWord.IsEnabled = (Convert.ToBoolean(GetParameters.PasswordAllowValue) && GetParameters.PasswordAllowAvailable);
            }
        }

        /// <summary>
        /// GSP8A页面布局 
        /// </summary>
        /// <param name="isBuildout"></param>
        private void GSP8ALayout(bool? isBuildout = null)
        {
            try
            {
                // In this layout interval mode is forced and days mode is disabled.
                this.rbtnInterval.IsChecked = true;
                this.rbtnCycle.IsEnabled = false;
                // When no argument is passed, humidity calibration follows the probe combo's
                // current text.
                this.ucHumiCailp.IsEnabled = isBuildout ?? (this.cmbProbeMode.Text == LangsRes.sBuild_Out);
                if (isBuildout != null)
                {
                    foreach (UIElement element in gridAlarmControl.Children)
                    {
                        if (Grid.GetRow(element) >= 7)
                        {
                            element.Visibility = (bool)isBuildout ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }
                    if (!(bool)isBuildout)
                    {
                        if (gridAlarmControl.RowDefinitions.Count > 8)
                        {

                            // Rows 7 and 8 are removed only while more than 8 rows exist, so
                            // repeated calls do not remove other rows.
                            HiddeRowDefinitions.AddRange(new List<RowDefinition>() { this.gridAlarmControl.RowDefinitions[7], this.gridAlarmControl.RowDefinitions[8] });
                            this.gridAlarmControl.RowDefinitions.RemoveRange(7, 2);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Rows saved earlier are added back at the end. The Count > 8 check
                            // above keeps them from being removed twice.
                            this.HiddeRowDefinitions.ForEach(s =>
                            {
                                this.gridAlarmControl.RowDefinitions.Add(s);
                            });
                        }
                        catch (Exception) { }
                    }
                }
                // The alarm tone interval is editable only when the alarm tone is not set to the
                // disable text.
                cmbAlarmToneInertval.IsEnabled = cmbAlarmTone.Text != this.LangsRes.sDisable;
            }
            catch (Exception) { }

        }
        /// <summary>
        /// 加载参数模板
        /// </summary>
        private void LoadParameters(USBParameters p)
        {
            // For the model handled by GSP8ALayout, the shortened-interval choices are the disable
            // text plus 1M–5M; for other models they are the enable/disable pair.
            Func<USBParameters, List<string>> func
                  = (par) => par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P ? this.ShortendedList : par.EnableDisableCollection;

            // IndexOf returns -1 for a value not in the list, which leaves the combo with no
            // selection.
            Func<List<string>, string, int> func1 = (lst, s) => lst.IndexOf(s);

            List<string> enableOrDisableList = new List<string> { LangsRes.sDisable, LangsRes.sEnabled };

            // Devices in production-test state return before any binding, so the controls stay
            // empty.
            if (p.DeviceStateDesc == T._("生产测试"))
            {
                Message.ShowInfo(p.DeviceStateDesc + " " + T._("无法设置参数"), true);
                return;
            }

            // DeviceInfo is static, so the most recent load replaces it for every instance of this
            // control.
            DeviceInfo = new DeviceInfo(p);
            tbSerialNumber.DataContext = DeviceInfo;
            btnBattery.DataContext = DeviceInfo;
            tbBatteryUnit.DataContext = DeviceInfo;
            tbTravelId.DataContext = DeviceInfo;
            tbTravelDesc.DataContext = DeviceInfo;
            tbDeviceName.DataContext = DeviceInfo;
            chkPassword.DataContext = DeviceInfo;
            chkCSV.DataContext = DeviceInfo;//设备里是绑定csv的，现在看到都固定选中，做兼容
            tbPassWord.DataContext = DeviceInfo;
            chkButtonStop.DataContext = DeviceInfo;
            chkSoftwareStop.DataContext = DeviceInfo;
            rbtnInterval.DataContext = DeviceInfo;
            ucInterval.DataContext = DeviceInfo;
            rbtnCycle.DataContext = DeviceInfo;
            unStartTime.DataContext = DeviceInfo;
            ucTempCailp.DataContext = DeviceInfo;
            ucHumiCailp.DataContext = DeviceInfo;
            tbTempCailpUnit.DataContext = DeviceInfo;
            tbHumiCailpUnit.DataContext = DeviceInfo;

            //延时
            ucStartDelayTime.Value = p.DelayTimeValue;
            ucInterval.DateTimeValue = DataProvider.SecondsToDateTime(p.IntervalValue);

            //温度校准
            ucTempCailp.CalibrationRangMaxValue = 5;
            ucTempCailp.CalibrationRangMinValue = -5;
            ucTempCailp.CalibrationIncremnt = 0.1;
            //湿度校准
            ucHumiCailp.CalibrationRangMaxValue = 20;
            ucHumiCailp.CalibrationRangMinValue = -20;
            ucHumiCailp.CalibrationIncremnt = 1;


            //时区
            this.cmbTimeZone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.TimeZoneCollection);
            this.cmbTimeZone.SelectedIndex = func1.Invoke(p.TimeZoneCollection, p.TimeZoneDesc);

            //启动方式
            this.cmbStartMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.StartModelCollection);
            this.cmbStartMode.SelectedIndex = func1.Invoke(p.StartModelCollection, p.StartModelDesc);

            //记录天数
            this.cmbCycle.ItemsSource = DataProvider.GetComboBoxItemsSource(new List<string>() { "6", "15", "30", "60", "90", "120", "150", "180" });
            // Days mode starts at the first entry (6 days), and its combo stays hidden until the
            // days radio is chosen.
            this.cmbCycle.SelectedIndex = 0;//默认选中第一条
            this.cmbCycle.Visibility = this.lbCycUnit.Visibility = Visibility.Collapsed;

            //PDF语言
            this.cmbPdfLan.ItemsSource = DataProvider.GetComboBoxItemsSource(p.PdfLanguageCollection);
            this.cmbPdfLan.SelectedIndex = func1.Invoke(p.PdfLanguageCollection, p.PdfLanguageDesc);
            this.cmbPdfLan.IsEnabled = p.PdfLanguageAvailable;

            //重新启动
            this.cmbRepeatedly.ItemsSource = DataProvider.GetComboBoxItemsSource(enableOrDisableList);
            this.cmbRepeatedly.SelectedIndex = func1.Invoke(enableOrDisableList, p.RepeatedlyStartDesc);
            this.cmbRepeatedly.IsEnabled = p.RepeatedlyStartAvaiable;

            //临时报告
            this.cmbTemPdf.ItemsSource = DataProvider.GetComboBoxItemsSource(enableOrDisableList);
            this.cmbTemPdf.SelectedIndex = func1.Invoke(enableOrDisableList, p.TemporaryPdfDesc);


            //暂停后允许
            this.cmbPauseAllow.ItemsSource = DataProvider.GetComboBoxItemsSource(p.PauseAllowCollection);
            this.cmbPauseAllow.SelectedIndex = func1.Invoke(p.PauseAllowCollection, p.PauseAllowDesc);
            this.cmbPauseAllow.IsEnabled = p.PauseAllowAvailable;

            //允许循环记录
            this.cmbAllowCycle.ItemsSource = DataProvider.GetComboBoxItemsSource(enableOrDisableList);
            this.cmbAllowCycle.SelectedIndex = func1.Invoke(enableOrDisableList, p.AllowCycleDesc);
            this.cmbAllowCycle.IsEnabled = p.AllowCycleAvailable;

            //温度单位
            this.cmbTempUnit.ItemsSource = DataProvider.GetComboBoxItemsSource(tempUnitList);
            this.cmbTempUnit.SelectedIndex = func1.Invoke(tempUnitList, Public.Sensor1Unit);

            //测温模式
            this.cmbProbeMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.SensorTypeTempCollection);
            this.cmbProbeMode.SelectedIndex = func1.Invoke(p.SensorTypeTempCollection, p.SensorTypeTempDesc);
            this.cmbProbeMode.IsEnabled = p.SensorSetAvailable;

            //按键音
            this.cmbKeyTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            this.cmbKeyTone.SelectedIndex = func1.Invoke(p.EnableDisableCollection, p.KeyToneAllowDesc);
            this.cmbKeyTone.IsEnabled = p.KeyToneAllowAvailable;

            //报警音
            this.cmbAlarmTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneAllowCollection);
            this.cmbAlarmTone.SelectedIndex = func1.Invoke(p.AlarmToneAllowCollection, p.AlarmToneAllowDesc);
            this.cmbAlarmTone.IsEnabled = p.AlarmToneAllowAvailable;

            //报警音间隔
            this.cmbAlarmToneInertval.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneInervalCollection);
            this.cmbAlarmToneInertval.SelectedIndex = func1.Invoke(p.AlarmToneInervalCollection, p.AlarmToneInervalDesc);
            this.cmbAlarmToneInertval.IsEnabled = p.AlarmToneInervalAvailable;

            //显示照明
            this.cmbIllumination.ItemsSource = DataProvider.GetComboBoxItemsSource(enableOrDisableList);
            this.cmbIllumination.SelectedIndex = func1.Invoke(enableOrDisableList, p.IlluminationDesc);
            this.cmbIllumination.IsEnabled = p.IlluminationAviable;

            //背光灯
            this.cmbLight.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            this.cmbLight.SelectedIndex = func1.Invoke(p.EnableDisableCollection, p.LightDesc);
            this.cmbLight.IsEnabled = p.LightAvailable;

            //显示时长
            this.cmbDisplayTime.ItemsSource = DataProvider.GetComboBoxItemsSource(p.DisplayTimeCollection);
            this.cmbDisplayTime.SelectedIndex = func1.Invoke(p.DisplayTimeCollection, p.DisplayTimeDesc);
            this.cmbDisplayTime.IsEnabled = p.DispalyTimeAvailable;

            //缩短间隔
            this.cmbIntervalShortened.ItemsSource = DataProvider.GetComboBoxItemsSource(func(p));
            this.cmbIntervalShortened.SelectedIndex = func1.Invoke(func(p), p.IntervalShortenedDesc);
            this.cmbIntervalShortened.IsEnabled = p.IntervalShortenedAvailable;

            foreach (UIElement item in gridAlarmControl.Children)
            {
                if (item is TextBlock)
                {
                    (item as TextBlock).DataContext = DeviceInfo;
                }
                if (item is TextBox)
                {
                    (item as TextBox).DataContext = DeviceInfo;
                }
                if (item is CheckBox)
                {
                    (item as CheckBox).DataContext = DeviceInfo;
                }
                if (item is TextBox)
                {
                    (item as TextBox).DataContext = DeviceInfo;
                }
                if (item is ComboBox)
                {
                    (item as ComboBox).DataContext = DeviceInfo;
                    (item as ComboBox).ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmTypeDescCollection);
                }
                if (item is UCHourDateTimePicker)
                {
                    (item as UCHourDateTimePicker).DataContext = DeviceInfo;
                }
            }
            rbtnNotAlarm.DataContext = DeviceInfo;
            rbtnSinglAlarm.DataContext = DeviceInfo;
            rbtnMultiAlarm.DataContext = DeviceInfo;
            dtTempH3.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayUpperTempValue[2] * 10);
            dtTempH2.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayUpperTempValue[1] * 10);
            dtTempH1.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayUpperTempValue[0] * 10);
            dtTempL1.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayLowerTempValue[0] * 10);
            dtTempL2.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayLowerTempValue[1] * 10);
            dtHumiH1.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayUpperHumiValue[0] * 10);
            dtHumiL1.DateTimeValue = DataProvider.SecondsToDateTime(p.AlarmDelayLowerHumiValue[0] * 10);


        }

        /// <summary>
        /// 参数有效化
        /// </summary>
        public bool ValidateParameters()
        {
            Parameters.DeviceName = tbDeviceName.Text.Trim();

            string serialNum = string.Empty;
            if (!DataProvider.SetUSBSerialNum(tbSerialNumber.Text.Replace("-", ""), GetParameters.ModelValue, out serialNum))
            {
                Message.ShowInfo(T._("序列号格式错误"), true);
                tbSerialNumber.Focus();
                return false;
            }

            // A low battery only warns and does not stop validation.
            if (Parameters.BatteryValue == 2)
            {
                Message.ShowInfo(T._("低电压"), true);
            }

            Parameters.SerialNum = serialNum;
            Parameters.ModelValue = GetParameters.ModelValue;
            Parameters.BatteryValue = GetParameters.BatteryValue;

            Parameters.TravelNum = tbTravelId.Text;
            // Travel descriptions over 100 characters fail without a message. The input handler
            // normally stops typing at 99.
            if (tbTravelDesc.Text.Length > 100)
            {
                return false;
            }
            Parameters.TravelDesc = tbTravelDesc.Text.Trim();

            Parameters.SetStartMode(cmbStartMode.Text);
            if (cmbStartMode.SelectedIndex == 2)
            {
                // This value is filled through ref by UTCToLocalTime. Its initial value is only a
                // placeholder.
                DateTime deviceLocalTime = new DateTime();
                Parameters.UTCToLocalTime(
                    Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, cmbTimeZone.Text)),//时区参数是加了256后的
                    DateTime.Now.ToUniversalTime(), ref deviceLocalTime);//设备开始时间与计算机时间对比
                TimeSpan span = unStartTime.GetDateTime - deviceLocalTime;
                //判断开始时间是否大于计算机时间(建议用户选择比当前时间至少一分钟后的时间)
                if (span.TotalSeconds <= 60)
                {
                    Message.ShowInfo(T._("启动时间必须晚于当前时间一分钟"), true);
                    return false;
                }
                Parameters.TimingStart = unStartTime.GetDateTime;
            }
            else if (cmbStartMode.SelectedIndex == 1)
            {
                // The delay is passed on in 10-second units, so 95 s becomes 9 and the remainder
                // is dropped.
                int delayTimeValue = ucStartDelayTime.Seconds / 10;
                Parameters.DelayTimeValue = delayTimeValue;
            }
            else
                Parameters.DelayTimeValue = 0;


            long interval = 0;//默认值
            if (rbtnInterval.IsChecked.Value)  //按间隔模式，取界面值（以秒为单位）
            {
                interval = ucInterval.Seconds;
            }
            if (rbtnCycle.IsChecked.Value)//记录天数模式
            {
                // In days mode the interval comes from the table in RecordCycle, not from the
                // picker; 6 × 10 gives 60 s.
                interval = provisionalInterval * 10;//取NUM值，秒数，液晶屏单位为秒时，此处值无误
            }


            //根据设备参数，取得实际间隔值NUM
            long num = interval / 10;
            if (num <= 0)
            {
                Message.ShowInfo(T._("记录间隔错误") + num + " * 10s", true);
                return false;
            }
            Parameters.IntervalValue = Convert.ToInt32(interval);

            if (rbtnInterval.IsChecked.Value)//按间隔模式采集 ==> 记录容量固定为Max
            {
                // In interval mode the whole memory is used; in days mode the count from
                // RecordCycle is used, and that count is smaller than the maximum.
                Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;//实际设备容量
            }
            else//记录天数模式 采集 记录容量小于 Max
            {
                Parameters.DeviceCapacityActual = provisionalCapacity;//实际设备容量
            }

            if (chkButtonStop.IsChecked.Value)
            { Parameters.StopModeSetByButtonValue = 1; }
            else { Parameters.StopModeSetByButtonValue = 0; }
            if (chkSoftwareStop.IsChecked.Value)
            {
                Parameters.StopModeSetBySoftwareValue = 1;
            }
            else { Parameters.StopModeSetBySoftwareValue = 0; }


            // This sets the button-stop value again from the same checkbox, so it runs after the
            // explicit 0/1 assignment.
            Parameters.SetStopByButton(chkButtonStop.IsChecked.Value);
            // Software stop is always written as 1, which overrides the checkbox branch above.
            Parameters.StopModeSetBySoftwareValue = 1;//软件停止是默认选项;


            if (cmbTimeZone.Text != null)
            {
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(cmbTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(cmbTimeZone.Text);
            }
            else
            {
                Message.ShowInfo(T._("时区"), true);
            }

            Parameters.SetSensorType(cmbProbeMode.Text);
            Parameters.SetPdfLanguage(cmbPdfLan.Text);
            Parameters.SetTemporaryPdf(cmbTemPdf.Text);

            if (chkPassword.IsChecked.Value)
            {
                this.Parameters.PasswordAllowValue = 1;
                // The password must be exactly six characters after trimming. Shorter and longer
                // passwords are both rejected.
                if (tbPassWord.Password.Trim().Length != 6)
                {
                    Message.ShowInfo(T._("密码长度至少 {0} 位", 6), true);
                    return false;
                }
                Parameters.Password = tbPassWord.Password.Trim();
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
                // When the password is off, an empty password is stored so that an older one is
                // not written back.
                Parameters.Password = string.Empty;
            }

            Parameters.SetTempUnit(cmbTempUnit.Text);


            Parameters.RegulateTValue = (float)ucTempCailp.Value;
            Parameters.RegulateHValue = (float)ucHumiCailp.Value;

            Parameters.PauseAllowValue = cmbPauseAllow.SelectedIndex;
            Parameters.SetAllowCycle(cmbAllowCycle.Text);
            Parameters.SetRepeatedlyStart(cmbRepeatedly.Text);

            Parameters.SetKeyToneAllow(cmbKeyTone.Text);
            Parameters.SetAlarmToneAllow(cmbAlarmTone.Text);

            Parameters.SetAlarmToneInerval(cmbAlarmToneInertval.Text);

            Parameters.SetIllumination(cmbIllumination.Text);
            Parameters.SetLight(cmbLight.Text);
            Parameters.SetDisplayTime(cmbDisplayTime.Text);

            Parameters.SetIntervalShortened(this.cmbIntervalShortened.Text);

            if (rbtnNotAlarm.IsChecked.Value)
            {
                Parameters.AlarmModeTempValue = 0;

            } if (rbtnSinglAlarm.IsChecked.Value)
            {
                Parameters.AlarmModeTempValue = 1;
            }
            if (rbtnMultiAlarm.IsChecked.Value)
            {
                Parameters.AlarmModeTempValue = 2;
            }
            //判断报警值是否有输入，激活了CheckBox也必须输入报警值  
            if (chkTempH1.IsChecked.Value)
            {
                if (tbVTempH1.Text == string.Empty || cmbATempH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVTempH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cmbATempH1.Text);
                Parameters.UpperLimitTempValue[0] = Convert.ToSingle(tbVTempH1.Text);
                // Alarm delays are passed on in 10-second units, so integer division drops the
                // remainder. For example, 25 s becomes 2.
                Parameters.AlarmDelayUpperTempValue[0] = dtTempH1.Seconds / 10;
            }
            else
            {
                // An unchecked alarm slot still gets written. It gets the single type and the
                // unused-value fill, so the device never receives a stale threshold.
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[0] = 0;
            }

            if (chkTempH2.IsChecked.Value)
            {
                if (tbVTempH2.Text == string.Empty || cmbATempH2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVTempH2.Focus();
                    return false;
                }
                // Upper thresholds must rise by at least 0.5 from H1 to H2 to H3. For example,
                // with H1 at 30.0, H2 must be 30.5 or more.
                if (Convert.ToSingle(tbVTempH2.Text) - Convert.ToSingle(tbVTempH1.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H2必须比H1高0.5度"), true);
                    tbVTempH2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cmbATempH2.Text);
                Parameters.UpperLimitTempValue[1] = Convert.ToSingle(tbVTempH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = dtTempH2.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[1] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[1] = 0;
            }

            if (chkTempH3.IsChecked.Value)
            {
                if (tbVTempH3.Text == string.Empty || cmbATempH3.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVTempH3.Focus();
                    return false;
                }
                if (Convert.ToSingle(tbVTempH3.Text) - Convert.ToSingle(tbVTempH2.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H3必须比H2高0.5度"), true);
                    tbVTempH3.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cmbATempH3.Text);
                Parameters.UpperLimitTempValue[2] = Convert.ToSingle(tbVTempH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = dtTempH3.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[2] = 0;
            }

            if (chkTempL1.IsChecked.Value)
            {
                if (tbVTempL1.Text == string.Empty || cmbATempL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVTempL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cmbATempL1.Text);
                Parameters.LowerLimitTempValue[0] = Convert.ToSingle(tbVTempL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = dtTempL1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, LangsRes.sSingle);
                Parameters.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(Parameters);
                Parameters.AlarmDelayLowerTempValue[0] = 0;
            }

            if (chkTempL2.IsChecked.Value)
            {
                if (tbVTempL2.Text == string.Empty || cmbATempL2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVTempL2.Focus();
                    return false;
                }
                // Lower thresholds run the other way: L2 must be at least 0.5 below L1. For
                // example, with L1 at 2.0, L2 must be 1.5 or less.
                if (Convert.ToSingle(tbVTempL1.Text) - Convert.ToSingle(tbVTempL2.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值L1必须比L2高0.5度"), true);
                    tbVTempL2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cmbATempL2.Text);
                Parameters.LowerLimitTempValue[1] = Convert.ToSingle(tbVTempL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = dtTempL2.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, LangsRes.sSingle);
                Parameters.LowerLimitTempValue[1] = Public.UnsedLowerSensor1(Parameters);
                Parameters.AlarmDelayLowerTempValue[1] = 0;
            }

            if (chkHumiH1.IsChecked.Value)
            {
                if (tbVHumiH1.Text == string.Empty || cmbAHumiH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVHumiH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cmbAHumiH1.Text);
                Parameters.UpperLimitHumiValue[0] = Convert.ToSingle(tbVHumiH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = dtHumiH1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, LangsRes.sSingle);
                Parameters.UpperLimitHumiValue[0] = Public.UnsedUpperSensor2(Parameters);
                Parameters.AlarmDelayUpperHumiValue[0] = 0;
            }

            if (chkHumiL1.IsChecked.Value)
            {
                if (tbVHumiL1.Text == string.Empty || cmbAHumiL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    tbVHumiL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cmbAHumiL1.Text);
                Parameters.LowerLimitHumiValue[0] = Convert.ToSingle(tbVHumiL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = dtHumiL1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, LangsRes.sSingle);
                Parameters.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(Parameters);
                Parameters.AlarmDelayLowerHumiValue[0] = 0;
            }


            //判断报警值是否有效,每一个勾选的报警值都会写入，未勾选的则用构造函数中默认值所覆盖
            //只有MultAlarm才允许都不勾选，所以首先要判断MultAlarm是否激活
            if (rbtnSinglAlarm.IsChecked.Value)
            {
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, 1, 1))
                {
                    return false;
                }

            }
            else if (rbtnMultiAlarm.IsChecked.Value)
            {
                int UpLimitTempAlarmCount = 0, LowLimitTempAlarmCount = 0;
                int UpLimitHumiAlarmCount = 0, LowLimitHumiAlarmCount = 0;
                if (chkTempH1.IsChecked.Value)
                {
                    UpLimitTempAlarmCount++;
                }
                if (chkTempH2.IsChecked.Value)
                {
                    UpLimitTempAlarmCount++;
                }
                if (chkTempH3.IsChecked.Value)
                {
                    UpLimitTempAlarmCount++;
                }
                if (chkTempL1.IsChecked.Value)
                {
                    LowLimitTempAlarmCount++;
                }
                if (chkTempL2.IsChecked.Value)
                {
                    LowLimitTempAlarmCount++;
                }
                if (chkHumiH1.IsChecked.Value)
                {
                    UpLimitHumiAlarmCount++;
                }
                if (chkHumiL1.IsChecked.Value)
                {
                    LowLimitHumiAlarmCount++;
                }
                // Multi-alarm mode needs at least one upper and one lower temperature threshold.
                // Humidity alarms are optional here.
                if (UpLimitTempAlarmCount < 1 || LowLimitTempAlarmCount < 1)
                {
                    Message.ShowInfo(T._("报警值不可为空"), true);
                    return false;
                }

                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, UpLimitTempAlarmCount, LowLimitTempAlarmCount))
                {
                    return false;
                }

                if (chkHumiH1.IsChecked.Value)
                {
                    // The humidity limits are checked only when the humidity upper alarm is
                    // ticked. This method never checks the humidity lower alarm on its own.
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0], Parameters.LowerLimitHumiValue[0]))
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="usbTemplate"></param>
        private void AssignmentFromTemplate(USBParameters usbTemplate)
        {
            tbDeviceName.Text = usbTemplate.DeviceName;
            tbTravelId.Text = usbTemplate.TravelNum;
            tbTravelDesc.Text = usbTemplate.TravelDesc;

            //启动方式
            this.cmbStartMode.Text = usbTemplate.StartModelDesc;
            // A timed start is restored only when the template's start mode is 2.
            if (usbTemplate.StartModelValue == 2)
            { unStartTime.SetDateTime = usbTemplate.TimingStart; }

            ucStartDelayTime.Value = usbTemplate.DelayTimeValue;

            //记录方式
            if (usbTemplate.IntervalType == 1) //记录间隔模式
            {
                rbtnInterval.IsChecked = true;
                ucInterval.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.IntervalValue);
            }
            else
            {
                rbtnCycle.IsChecked = true;
                cmbCycle.Text = usbTemplate.IntervalDay.ToString();
            }

            //停止方式 
            chkButtonStop.IsChecked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            chkSoftwareStop.IsChecked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);

            cmbTimeZone.Text = usbTemplate.TimeZoneDesc;

            //默认值 
            cmbProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;
            cmbPdfLan.Text = usbTemplate.PdfLanguageDesc;

            cmbTemPdf.Text = usbTemplate.TemporaryPdfDesc;

            //密码
            chkPassword.IsChecked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            if (usbTemplate.PasswordAllowValue == 1)
            {
                tbPassWord.Password = usbTemplate.Password;
            }

            chkCSV.IsChecked = Convert.ToBoolean(usbTemplate.CsvAllowValue);

            cmbTempUnit.Text = usbTemplate.Sensor1TempUnitDesc;
            ucTempCailp.Value = usbTemplate.RegulateTValue;
            ucHumiCailp.Value = usbTemplate.RegulateHValue;

            cmbPauseAllow.Text = usbTemplate.PauseAllowDesc;

            cmbAllowCycle.Text = usbTemplate.AllowCycleDesc;

            cmbRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;

            cmbKeyTone.SelectedIndex = usbTemplate.KeyToneAllowValue;
            cmbAlarmTone.SelectedIndex = usbTemplate.AlarmToneAllowValue;
            cmbAlarmToneInertval.SelectedIndex = usbTemplate.AlarmToneInervalValue;
            cmbIllumination.SelectedIndex = usbTemplate.IlluminationValue;
            cmbLight.SelectedIndex = usbTemplate.LightValue;
            cmbDisplayTime.SelectedIndex = usbTemplate.DisplayTimeValue;
            //缩短间隔
            this.cmbIntervalShortened.SelectedIndex = usbTemplate.IntervalShortenedValue;

            if (usbTemplate.AlarmModeTempValue == 0)
            {
                rbtnNotAlarm.IsChecked = true;
            }
            else if (usbTemplate.AlarmModeTempValue == 1)
            {
                rbtnSinglAlarm.IsChecked = true;

                // In single-alarm mode only H1 and L1 come from the template. Every other checkbox
                // is cleared.
                chkTempH3.IsChecked = false;
                chkTempH2.IsChecked = false;
                chkTempH1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempL1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempL2.IsChecked = false;
                chkHumiH1.IsChecked = false;
                chkHumiL1.IsChecked = false;

                tbVTempH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                tbVTempL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                cmbATempH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                this.cmbATempL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];

                dtTempH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[0] * 10);
                dtTempL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[0] * 10);
            }
            else
            {
                rbtnMultiAlarm.IsChecked = true;

                chkTempH3.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                chkTempH2.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                chkTempH1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempL1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempL2.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);
                chkHumiH1.IsChecked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                chkHumiL1.IsChecked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);

                // A limit equal to either unused-value fill is shown as an empty box rather than
                // as the fill number.
                if (usbTemplate.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(usbTemplate))
                {
                    tbVTempH3.Text = "";
                }
                else
                    tbVTempH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();

                if (usbTemplate.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate))
                {
                    this.tbVTempH2.Text = "";
                }
                else
                    tbVTempH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();

                if (usbTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate))
                {
                    this.tbVTempH1.Text = "";
                }
                else
                    tbVTempH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();

                if (usbTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate))
                {
                    this.tbVTempL1.Text = "";
                }
                else
                    tbVTempL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                if (usbTemplate.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate))
                {
                    this.tbVTempL2.Text = "";
                }
                else
                    tbVTempL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();

                if (usbTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate))
                {
                    this.tbVHumiH1.Text = "";
                }
                else
                    tbVHumiH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();

                if (usbTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate))
                {
                    this.tbVHumiL1.Text = "";
                }
                else
                    tbVHumiL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();

                cmbATempH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                cmbATempH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                cmbATempH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                cmbATempL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                cmbATempL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];
                cmbAHumiH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                this.cmbAHumiL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                dtTempH3.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[2]);
                dtTempH2.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[1]);
                dtTempH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[0]);
                this.dtTempL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[0]);
                dtTempL2.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[1]);

                dtHumiH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperHumiValue[0]);
                dtHumiL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerHumiValue[0]);
            }

        }


        public USBParameters SaveTemplate()
        {
            USBParameters p = new USBParameters
            {
                Template = true,
                DeviceProtocolMode = 0,
                ModelValue = GetParameters.ModelValue,
                DeviceName = tbDeviceName.Text,
                TravelNum = tbTravelId.Text,
                TravelDesc = tbTravelDesc.Text
            };

            //启动方式
            p.SetStartMode(cmbStartMode.Text);
            // The template stores the delay and alarm delays in seconds as read from the pickers,
            // not in the 10-second units that ValidateParameters uses.
            p.DelayTimeValue = ucStartDelayTime.Seconds;//延时

            p.TimingStart = unStartTime.GetDateTime;//定时启动

            //记录方式
            p.IntervalType = rbtnInterval.IsChecked.Value ? 1 : 0;//记录间隔

            p.IntervalValue = ucInterval.Seconds;//记录间隔

            //记录天数
            p.IntervalDay = Convert.ToInt16((cmbCycle.Text));

            //手动停止
            p.SetStopByButton(chkButtonStop.IsChecked.Value);

            //软件停止
            p.StopModeSetBySoftwareValue = 1;

            //时区
            p.TimeZoneHour = p.timeZoneSectionHour(cmbTimeZone.Text);
            p.TimeZoneMintue = p.timeZoneSectionMin(cmbTimeZone.Text);

            //测温模式
            p.SensorTypeValue = cmbProbeMode.SelectedIndex;

            p.SetPdfLanguage(cmbPdfLan.Text);

            p.SetTemporaryPdf(cmbTemPdf.Text);

            p.PasswordAllowValue = Convert.ToInt16(chkPassword.IsChecked.Value);
            p.Password = tbPassWord.Password;

            p.CsvAllowValue = Convert.ToInt16(chkCSV.IsChecked.Value);//CSV

            p.SetTempUnit(cmbTempUnit.Text);

            p.RegulateTValue = (float)ucTempCailp.Value;
            p.RegulateHValue = (float)ucHumiCailp.Value;
            p.SetPauseAllow(cmbPauseAllow.Text);
            p.SetAllowCycle(cmbAllowCycle.Text);
            p.SetRepeatedlyStart(cmbRepeatedly.Text);

            p.KeyToneAllowValue = cmbKeyTone.SelectedIndex;
            p.AlarmToneAllowValue = cmbAlarmTone.SelectedIndex;
            p.AlarmToneInervalValue = cmbAlarmToneInertval.SelectedIndex;
            p.SetIllumination(cmbIllumination.Text);
            p.LightValue = cmbLight.SelectedIndex;
            p.DisplayTimeValue = cmbDisplayTime.SelectedIndex;
            //缩短间隔
            p.IntervalShortenedValue = this.cmbIntervalShortened.SelectedIndex;

            // The alarm mode is written as 0 for none, 1 for single, and 2 for everything else.
            p.AlarmModeTempValue = rbtnNotAlarm.IsChecked.Value ? 0 : (rbtnSinglAlarm.IsChecked.Value ? 1 : 2);

            p.TempAlarmUpperSelectState[2] = chkTempH3.IsChecked.Value ? 1 : 0;
            p.TempAlarmUpperSelectState[1] = chkTempH2.IsChecked.Value ? 1 : 0;
            p.TempAlarmUpperSelectState[0] = chkTempH1.IsChecked.Value ? 1 : 0;
            p.TempAlarmLowerSelectState[0] = chkTempL1.IsChecked.Value ? 1 : 0;
            p.TempAlarmLowerSelectState[1] = chkTempL2.IsChecked.Value ? 1 : 0;
            p.HumiAlarmUpperSelectState[0] = chkHumiH1.IsChecked.Value ? 1 : 0;
            p.HumiAlarmLowerSelectState[0] = chkHumiL1.IsChecked.Value ? 1 : 0;

            // The unit-aware converters turn box text, including empty text, into a stored limit.
            p.UpperLimitTempValue[2] = Public.UpperTempToSingle(tbVTempH3.Text, p);
            p.UpperLimitTempValue[1] = Public.UpperTempToSingle(tbVTempH2.Text, p);
            p.UpperLimitTempValue[0] = Public.UpperTempToSingle(tbVTempH1.Text, p);
            p.LowerLimitTempValue[0] = Public.LowerTempToSingle(tbVTempL1.Text, p);
            p.LowerLimitTempValue[1] = Public.LowerTempToSingle(tbVTempL2.Text, p);
            p.UpperLimitHumiValue[0] = Public.UpperHumiToSingle(tbVHumiH1.Text, p);
            p.LowerLimitHumiValue[0] = Public.LowerHumiToSingle(tbVHumiL1.Text, p);

            p.SetAlarmType(p.AlarmTypeUpperTempValue, 0, cmbATempH1.Text);
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 1, cmbATempH2.Text);
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 2, cmbATempH3.Text);
            p.SetAlarmType(p.AlarmTypeLowerTempValue, 0, cmbATempL1.Text);
            p.SetAlarmType(p.AlarmTypeLowerTempValue, 1, cmbATempL2.Text);
            p.SetAlarmType(p.AlarmTypeUpperHumiValue, 0, cmbAHumiH1.Text);
            p.SetAlarmType(p.AlarmTypeLowerHumiValue, 0, cmbAHumiL1.Text);

            p.AlarmDelayUpperTempValue[2] = dtTempH3.Seconds;
            p.AlarmDelayUpperTempValue[1] = dtTempH2.Seconds;
            p.AlarmDelayUpperTempValue[0] = dtTempH1.Seconds;
            p.AlarmDelayLowerTempValue[0] = dtTempL1.Seconds;
            p.AlarmDelayLowerTempValue[1] = dtTempL2.Seconds;
            p.AlarmDelayUpperHumiValue[0] = dtHumiH1.Seconds;
            p.AlarmDelayLowerHumiValue[0] = dtHumiL1.Seconds;
            return p;
        }

        /// <summary>
        /// 计算记录间隔 和 记录容量，并显示到文本框上
        /// </summary>
        private void RecordCycle(string days)
        {
            DataProvider.GetIntervalByDays(days);

            // Each choice sets the interval in 10-second units and the record count for that
            // interval. The count is days × 86400 / (interval × 10) + 1. For example, 6 days at 6
            // → 60 s gives 518,400 / 60 = 8640, plus 1, which is 8641.
            switch (cmbCycle.SelectedIndex)
            {
                case 0://6天
                    provisionalInterval = 6;
                    provisionalCapacity = 8641;
                    break;
                case 1://15 天
                    // Devices whose maximum is 16000 records need a longer interval than larger
                    // devices to fit the same number of days. For example, 15 days at 12 → 120 s
                    // gives 10800 + 1 records.
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 10801;
                    }
                    else//24W
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 21601;
                    }
                    break;
                case 2://30 天
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 14401;
                    }
                    else//24W
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 21601;
                    }
                    break;
                case 3://60 天
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 14401;
                    }
                    else//24W
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 28801;
                    }
                    break;
                case 4:// 90 Dys
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        // For example, 90 days at 60 → 600 s gives 7,776,000 / 600 = 12960 + 1
                        // records, which stays under the 16000 maximum.
                        provisionalInterval = 60;
                        provisionalCapacity = 12961;
                    }
                    else//24W
                    {
                        provisionalInterval = 30;
                        provisionalCapacity = 25921;
                    }
                    break;
                case 5://120 天
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 72;
                        provisionalCapacity = 14401;
                    }
                    else//24W
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 28801;
                    }
                    break;
                case 6://150 天
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 90;
                        provisionalCapacity = 14401;
                    }
                    else//24W
                    {
                        provisionalInterval = 48;
                        provisionalCapacity = 27001;
                    }
                    break;
                case 7://180 天
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 108;
                        provisionalCapacity = 14401;
                    }
                    else//24W
                    {
                        provisionalInterval = 54;
                        provisionalCapacity = 28801;
                    }
                    break;
            }
            // The interval picker shows the derived value in seconds, so 6 becomes 60 s.
            this.ucInterval.SetDateTime = DataProvider.SecondsToDateTime(provisionalInterval * 10);
        }
        /// <summary>
        /// 保存参数
        /// </summary>
        public bool SaveParameters()
        {
            // The control is disabled before the parameters are handed on. Listeners get them with
            // 0 as the second argument.
            SetIsEnable = false;
            this.IsEnabled = false;
            if (EShowSetParameters != null)
            {
                EShowSetParameters(Parameters, 0);
            }

            string state = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, state);
            return true;
        }

        #endregion

        #region 事件
        private void UcInterval_DateTimeChanged(DateTime obj)
        {
            try
            {
                long days;
                long sec;
                //数据块记录容量
                sec = obj.Hour * 3600 + obj.Minute * 60 + obj.Second;
                // The record count minus one gives the number of gaps between samples, so interval
                // seconds times that gives the span one full memory covers. For example, 60 s ×
                // (16000 − 1) = 959,940 s, shown as about 11 days.
                var attentionDeviceCapacitySec = Parameters.DevicerCapacityMax - 1;
                days = sec * attentionDeviceCapacitySec;

                CycBlock.Text = Public.TimeToString(days, false);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 报警方式选中
        /// </summary>
        private void RbtnAlarmChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton button = sender as RadioButton;
                if (button == null)
                {
                    return;
                }
                if (button.IsChecked.Value)
                {
                    bool flag = true;
                    foreach (UIElement item in gridAlarmControl.Children)
                    {
                        int row = Grid.GetRow(item);
                        if (row >= 2)
                        {
                            if (button == rbtnNotAlarm)
                            {
                                if (item.GetType() == typeof(System.Windows.Controls.CheckBox))
                                {
                                    (item as CheckBox).IsChecked = false;
                                }
                                if (item.GetType() == typeof(TextBox))
                                {
                                    (item as TextBox).Text = String.Empty;
                                }
                                item.IsEnabled = false;
                            }
                            if (button == rbtnSinglAlarm)
                            {
                                // Single alarm keeps only rows 4 and 5 (temperature H1 and L1).
                                // Rows 7 and 8 (humidity) are added when the second sensor is
                                // allowed.
                                flag = (row == 4 || row == 5);
                                if (Parameters.Sensor2AlarmAviable)
                                {
                                    flag = (flag || row == 7 || row == 8);
                                }
                                if (item is CheckBox)
                                {
                                    (item as CheckBox).IsChecked = flag;
                                }
                                item.IsEnabled = flag;
                            }
                            if (button == rbtnMultiAlarm)
                            {
                                item.IsEnabled = true;
                                // This depends on Children order: each row's checkbox comes before
                                // its box, combo and picker. The checkbox's state then carries to
                                // the controls after it in that row.
                                if (item is CheckBox)
                                {
                                    flag = (item as CheckBox).IsChecked.Value;
                                }
                                else
                                {
                                    item.IsEnabled = flag;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 报警方式选中状态改变
        /// </summary>
        private void CheckBoxCheckChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox senderCheckBox = sender as CheckBox;
                if (senderCheckBox == null)
                {
                    return;
                }
                if (this.rbtnNotAlarm.IsChecked.Value)
                {
                    foreach (UIElement item in gridAlarmControl.Children)
                    {
                        if (Grid.GetRow(item) >= 2)
                        {
                            if (item is CheckBox) (item as CheckBox).IsChecked = false;
                            if (item.GetType() == typeof(System.Windows.Controls.TextBox)) (item as TextBox).Text = string.Empty;
                            item.IsEnabled = false;
                        }
                    }
                }
                else
                {
                    bool flag = false;
                    foreach (UIElement item in gridAlarmControl.Children)
                    {
                        if (Grid.GetRow(item) >= 2)
                        {
                            if (item is CheckBox)
                            {
                                CheckBox chk = item as CheckBox;
                                if (chk == chkHumiH1 || chk == chkHumiL1)
                                {
                                    // The humidity checkboxes are enabled only when sensor 2
                                    // alarms are allowed.
                                    chkHumiH1.IsEnabled = chkHumiL1.IsEnabled = GetParameters.Sensor2AlarmAviable;
                                }
                                // As above, the latest checkbox in child order decides whether the
                                // following controls of its row are enabled.
                                flag = chk.IsChecked.Value;
                            }
                            else
                            {
                                item.IsEnabled = flag;
                            }
                        }
                    }

                    if (sender == chkTempH3)
                    {
                        tbVTempH3.IsEnabled = chkTempH3.IsChecked.Value;
                        cmbATempH3.IsEnabled = chkTempH3.IsChecked.Value;
                        dtTempH3.IsEnabled = chkTempH3.IsChecked.Value;

                        if (chkTempH3.IsChecked.Value)
                        {
                            // Setting other checkboxes here raises this handler again for each
                            // one, so the rules below chain. Ticking H3 ends with H1, H2 and L1
                            // all ticked.
                            chkTempH1.IsChecked = chkTempH2.IsChecked = chkTempL1.IsChecked = true;
                        }

                    }
                    if (sender == chkTempH2)
                    {
                        tbVTempH2.IsEnabled = chkTempH2.IsChecked.Value;
                        cmbATempH2.IsEnabled = chkTempH2.IsChecked.Value;
                        dtTempH2.IsEnabled = chkTempH2.IsChecked.Value;

                        // Unticking H2 also unticks H3, because H3 needs H2 for the ordering
                        // check.
                        if (!chkTempH2.IsChecked.Value)
                        {
                            chkTempH3.IsChecked = false;
                        }

                        if (chkTempH2.IsChecked.Value)
                        {
                            this.chkTempL1.IsChecked = this.chkTempH1.IsChecked = true;
                        }

                    }
                    if (sender == chkTempH1)
                    {
                        tbVTempH1.IsEnabled = chkTempH1.IsChecked.Value;
                        cmbATempH1.IsEnabled = chkTempH1.IsChecked.Value;
                        dtTempH1.IsEnabled = chkTempH1.IsChecked.Value;

                        if (!chkTempH1.IsChecked.Value)
                        {
                            // Unticking H1 clears every other temperature alarm.
                            chkTempH3.IsChecked = chkTempH2.IsChecked = false;
                            chkTempL1.IsChecked = chkTempL2.IsChecked = false;
                        }
                        if (chkTempH1.IsChecked.Value)
                        {
                            chkTempL1.IsChecked = true;
                        }
                    }
                    if (sender == chkTempL2)
                    {
                        tbVTempL2.IsEnabled = chkTempL2.IsChecked.Value;
                        cmbATempL2.IsEnabled = chkTempL2.IsChecked.Value;
                        dtTempL2.IsEnabled = chkTempL2.IsChecked.Value;

                        if (this.chkTempL2.IsChecked.Value)
                        {
                            chkTempL1.IsChecked = chkTempH1.IsChecked = true;
                        }
                    }
                    if (sender == chkTempL1)
                    {
                        tbVTempL1.IsEnabled = chkTempL1.IsChecked.Value;
                        cmbATempL1.IsEnabled = chkTempL1.IsChecked.Value;
                        dtTempL1.IsEnabled = chkTempL1.IsChecked.Value;

                        if (!chkTempL1.IsChecked.Value)
                        {
                            // Unticking L1 clears every other temperature alarm. This mirrors the
                            // H1 rule, since H1 and L1 are kept ticked together.
                            chkTempH3.IsChecked = chkTempH2.IsChecked = chkTempH1.IsChecked = chkTempL2.IsChecked = false;
                        }

                        if (chkTempL1.IsChecked.Value)
                        {
                            chkTempH1.IsChecked = true;
                        }
                    }
                    if (sender == chkHumiH1)
                    {
                        tbVHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;
                        cmbAHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;
                        dtHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;

                        // The humidity upper and lower alarms always switch together. Setting the
                        // same value again raises no event, so the mirroring stops after one step.
                        chkHumiL1.IsChecked = chkHumiH1.IsChecked.Value;
                    }
                    if (sender == chkHumiL1)
                    {
                        tbVHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;
                        cmbAHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;
                        dtHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;

                        chkHumiH1.IsChecked = chkHumiL1.IsChecked.Value;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 单选选中
        /// </summary>
        private void RbtnCycle_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rbtnCycle.IsChecked.Value) //选中了记录天数
                {
                    // CycBlock and the days combo share row 5, column 7. Only one of them is
                    // visible at a time.
                    CycBlock.Visibility = Visibility.Collapsed;
                    this.cmbCycle.Visibility = this.lbCycUnit.Visibility = Visibility.Visible;
                    this.cmbCycle.IsEnabled = true;
                    this.ucInterval.IsEnabled = false;
                    // The interval and capacity are recomputed from the current days choice as
                    // soon as days mode is chosen.
                    RecordCycle(cmbCycle.Text);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 记录间隔方式选中
        /// </summary>
        private void RbtnInterval_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The null checks cover Checked firing during InitializeComponent, before these
                // fields are set.
                if ((rbtnInterval.IsChecked.Value) && (cmbCycle != null && this.lbCycUnit != null))//选中记录间隔
                {
                    // The read-only duration box takes the days combo's width so the layout does
                    // not shift when switching modes.
                    this.CycBlock.Width = cmbCycle.Width;
                    this.CycBlock.Visibility = Visibility.Visible;
                    cmbCycle.Visibility = this.lbCycUnit.Visibility = Visibility.Collapsed;
                    this.ucInterval.IsEnabled = true;
                    this.cmbCycle.IsEnabled = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 密码允许
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //密码框可编辑
                if (this.chkPassword.IsChecked != null)
                {
                    tbPassWord.IsEnabled = this.chkPassword.IsChecked.Value;
                }
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// 启动方式选中
        /// </summary>
        private void CmbStartMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cmbStartMode.SelectedIndex == 0)//手动启动
            {
                ucStartDelayTime.IsEnabled = false;
                unStartTime.IsEnabled = false;
            }
            else if (cmbStartMode.SelectedIndex == 1)//延时启动
            {
                ucStartDelayTime.IsEnabled = true;
                unStartTime.IsEnabled = false;
            }
            else if (cmbStartMode.SelectedIndex == 2)//定时启动
            {
                ucStartDelayTime.IsEnabled = false;
                unStartTime.IsEnabled = true;
            }
            else//延时 + 定时启动
            {
                ucStartDelayTime.IsEnabled = true;
                unStartTime.IsEnabled = true;
            }
        }

        /// <summary>
        /// tb输入中文限制
        /// </summary>
        private void TextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox current = sender as TextBox;
                // Characters in this CJK range are blocked. If they are already in the text, for
                // example from an input method, they are removed and the caret goes to the end.
                if (Regex.IsMatch(e.Text, @"[\u4e00-\u9fbb]+$"))
                {
                    if (current.Text.Contains(e.Text))
                    {
                        current.Text = current.Text.Replace(e.Text, "");
                        current.Select(current.Text.Length, 0);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// tb键盘文本输入
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Back)
                {
                    return;
                }
                TextBox current = sender as TextBox;
                // Key names such as D5 or NumPad5 end in a digit and pass. Other keys are blocked
                // except minus and the decimal point.
                if (!Regex.IsMatch(e.Key.ToString(), "[0-9]+$"))
                {
                    if (e.Key != Key.Subtract && e.Key != Key.OemMinus && e.Key != Key.Decimal && e.Key != Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Only one point is allowed. An empty box becomes "0." first.
                        if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                        {
                            if (current.Text.Substring(0, (current.Text.Length - current.SelectionLength)).Contains("."))
                            {
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                if (current.Text == "")
                                {
                                    current.Text = "0.";
                                }
                            }
                        }
                        if (e.Key == Key.Subtract || e.Key == Key.OemMinus)
                        {
                            string selected = current.Text.Substring(0, (current.Text.Length - current.SelectionLength));
                            if (selected.Contains("-"))
                            {
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                // A minus is allowed only while the text before the
                                // selection is empty, so it can only lead the number.
                                if (selected != "")
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// tb文本改变
        /// </summary>
        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var current = sender as TextBox;
                if (current != null)
                {
                    TextChange[] myarr = new TextChange[e.Changes.Count];
                    e.Changes.CopyTo(myarr, 0);
                    // Only the first change of the batch is looked at. Its offset is where the
                    // added text gets removed.
                    int pos = myarr[0].Offset;
                    if (myarr[0].AddedLength > 0)
                    {
                        if (current.Text.IndexOfAny(new char[] { ' ', '-' }) != -1)
                        {
                            // A space anywhere, or a minus anywhere except at the start, removes
                            // the text that was just added.
                            if (current.Text.IndexOf('-') != 0)
                            {
                                current.Text = current.Text.Remove(pos, myarr[0].AddedLength);
                            }
                        }
                        if (current.Text == ".") current.Text = "0.";
                        if (current.Text == "-.") current.Text = "-0.";
                        if (current.Text.Contains(".") == true)
                        {
                            int pos2 = current.Text.IndexOf(".");
                            // Only one decimal place is kept. For example, "12.345" becomes
                            // "12.3".
                            if ((current.Text.Length - pos2) > 2)
                            {
                                current.Text = current.Text.Remove(pos2 + 2);
                            }
                        }
                    }
                }
                // The caret is moved to the end after every change, because replacing the text
                // resets it.
                current.Select(current.Text.Length, 0);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 文本框输入中文控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbTravelDesc_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (Regex.IsMatch(e.Text, @"[\u4e00-\u9fbb]+$"))
                    {
                        TextBox current = sender as TextBox;
                        if (current.Text.Contains(e.Text))
                        {
                            current.Text = current.Text.Replace(e.Text, "");
                            current.Select(current.Text.Length, 0);
                        }
                        e.Handled = true;
                        return;
                    }
                    //有序列号验证，此判断可取消
                    if (tb == tbTravelId)
                    {
                        // Travel IDs stop at 7 characters and descriptions at 99.
                        if (tb.Text.Length >= 7)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (tb.Text.Length >= 99)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// 数据块是否可编辑
        /// </summary>
        private void ParameterIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // This handler acts only during construction and layout. After Layout clears
                // SetIsEnable, disabling a control no longer hides it.
                if (!SetIsEnable)
                {
                    return;
                }

                if (sender is TextBox)
                {
                    TextBox textBox = (sender as TextBox);
                    if (textBox.IsEnabled)
                    {
                        textBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textBox.Visibility = Visibility.Collapsed;
                        int clumn = Grid.GetColumn(textBox);
                        int grow = Grid.GetRow(textBox);
                        // A disabled parameter is hidden together with the label in the column to
                        // its left.
                        TextBlock tZValueTextBlock = DataProvider.GetTextBlock(gridControl, clumn - 1, grow);
                        if (tZValueTextBlock != null)
                        {
                            tZValueTextBlock.Visibility = Visibility.Collapsed;
                        }
                    }
                }

                if (sender is ComboBox)
                {
                    ComboBox doBox = (sender as ComboBox);
                    if (doBox.IsEnabled)
                    {
                        doBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        doBox.Visibility = Visibility.Collapsed;
                        int clumn = Grid.GetColumn(doBox);
                        int grow = Grid.GetRow(doBox);
                        TextBlock doValueTextBlock = DataProvider.GetTextBlock(gridControl, clumn - 1, grow);
                        if (doValueTextBlock != null)
                        {
                            doValueTextBlock.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                // For the model handled by GSP8ALayout, the calibration controls stay visible when
                // disabled.
                if (sender is UCNumericUpDown && GetParameters.ModelValue != (int)USBParameters.Models.EU4C_LARGE_1P)//兼容USB温湿度
                {
                    UCNumericUpDown numericUpDown = (sender as UCNumericUpDown);
                    if (numericUpDown.IsEnabled)
                    {
                        numericUpDown.Visibility = Visibility.Visible;
                        this.tbTempCailpUnit.Visibility = this.tbHumiCailpUnit.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        numericUpDown.Visibility = Visibility.Collapsed;
                        int clumn = Grid.GetColumn(numericUpDown);
                        int grow = Grid.GetRow(numericUpDown);
                        TextBlock numericValueTextBlock = DataProvider.GetTextBlock(gridControl, clumn - 1, grow);
                        if (numericValueTextBlock != null)
                        {
                            numericValueTextBlock.Visibility = Visibility.Collapsed;
                            this.tbHumiCailpUnit.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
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
        /// 导出按钮事件
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                USBParameters p = this.SaveTemplate();
                ParameterTemplate template = new ParameterTemplate();//调用xml方法
                System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog
                {
                    Filter = "File(*.ecfg)|*.ecfg"
                };
                if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Export writes the template as XML, then encrypts it with the "ecfg" argument
                    // before writing the file.
                    string x = template.CreateXML(p);//转成xml字符串
                    string text = template.TextEncrypt(x, "ecfg");
                    StreamWriter sw = File.CreateText(saveDlg.FileName);
                    sw.Write(text);
                    sw.Flush();
                    sw.Close();
                    Message.ShowInfo(T._("导出成功"), true);
                    logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
                }
            }
            catch (Exception)
            {
                Message.ShowInfo(T._("导出失败"), true);
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板失败");
            }

        }

        /// <summary>
        /// 导入按钮事件
        /// </summary>
        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openDlg = new System.Windows.Forms.OpenFileDialog
            {
                Filter = "File(*.ecfg)|*.ecfg"
            };
            var usbTemplate = new USBParameters();
            if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A null result means the file could not be read as a template.
                usbTemplate = DataProvider.USBDecodeEcfg(openDlg.FileName);
                if (usbTemplate != null)
                {
                    // A template is applied only when its model value matches the connected
                    // device. Otherwise the import counts as failed.
                    if (usbTemplate.ModelValue == GetParameters.ModelValue)
                    {
                        this.AssignmentFromTemplate(usbTemplate);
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
        }

        /// <summary>
        /// 记录天数更改后对应间隔事件
        /// </summary>
        private void CmbCycle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared. This indexes it without a check.
            RecordCycle(((ComboxItem)e.AddedItems[0]).Name);
        }

        /// <summary>
        /// 改变模式GSP8A
        /// </summary>
        private void CmbProbeMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboxItem item = cmbProbeMode.SelectedItem as ComboxItem;
            if (item != null && GetParameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
            {
                if (item.Name == this.LangsRes.sBuild_In)
                {
                    // Choosing the built-in probe turns off sensor 2 alarms, clears the humidity
                    // alarms and disables humidity calibration. The external probe enables them
                    // again.
                    GetParameters.Sensor2AlarmAviable = false;
                    this.chkHumiH1.IsChecked = this.chkHumiL1.IsChecked = false;
                    this.chkHumiH1.IsEnabled = this.chkHumiL1.IsEnabled = false;
                    this.ucHumiCailp.IsEnabled = false;
                    this.tbHumiCailp.IsEnabled = false;
                }
                else
                {
                    GetParameters.Sensor2AlarmAviable = true;
                    this.chkHumiH1.IsEnabled = this.chkHumiL1.IsEnabled = true;
                    this.ucHumiCailp.IsEnabled = true;
                    this.tbHumiCailp.IsEnabled = true;

                }
                // The alarm rows are shown or removed to match the probe.
                this.GSP8ALayout(item.Name == LangsRes.sBuild_Out);
            }
        }

        /// <summary>
        /// 报警值鼠标移出后保留一位小数
        /// </summary>
        private void AlarmValueMouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null && (tb.Text != ""))
                {
                    // Leaving the box rounds the value to one decimal place. Text that cannot be
                    // parsed is left as it is.
                    tb.Text = DataProvider.ToStringEx(Convert.ToDouble(tb.Text), 1);
                }
            }
            catch (Exception)
            {
            }

        }

        private void AlarmValueLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null && (tb.Text != ""))
                {
                    tb.Text = DataProvider.ToStringEx(Convert.ToDouble(tb.Text), 1);
                }
            }
            catch (Exception)
            {
            }
        }

        private void CmbTempUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Changing the unit updates DeviceInfo.TempUnit, which the alarm unit labels are
                // bound to.
                DeviceInfo.TempUnit = ((ComboxItem)e.AddedItems[0]).Name;  //获取报警标签页温度单位 带入文本框显示字符
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 报警音选中状态改变
        /// </summary>
        private void CmbAlarmTone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // While SetIsEnable is true (before Layout finishes), selection changes from
                // loading do not touch the interval combo.
                if (SetIsEnable)
                {
                    return;
                }

                string name = (e.AddedItems[0] as ComboxItem).Name;
                cmbAlarmToneInertval.IsEnabled = name != LangsRes.sDisable;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 界面大小改变
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // The button row's first column copies the width of the alarm grid's first column,
                // so the buttons line up with the alarm inputs.
                this.grdButton.ColumnDefinitions[0].Width = new GridLength(this.gridAlarmControl.ColumnDefinitions[0].ActualWidth);
            }
            catch (Exception)
            { }
        }

        private void TbDeviceName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int utf8Length = 0;
                string deviceName = tbDeviceName.Text;
                for (int i = 0; i < deviceName.Length; i++)
                {
                    char te = deviceName[i];
                    // The name length is counted in UTF-8 bytes. An ASCII character counts 1 and a
                    // CJK character counts 3.
                    utf8Length += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(te.ToString());
                }
                // Above 23 bytes, KeyDown blocks further keys.
                if (utf8Length > 23)
                {
                    IsDeviceNameMaxLen = true;
                }
                else
                    IsDeviceNameMaxLen = false;
            }
            catch (Exception) { }
        }

        private void TbDeviceName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.IsDeviceNameMaxLen)
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            { }
        }

        private void TbDeviceName_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int byteCount = 0;
                int charCount = 0;
                string deviceName = tbDeviceName.Text;
                for (int i = 0; i < deviceName.Length; i++)
                {
                    char te = deviceName[i];
                    byteCount += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(te.ToString());
                    // Characters are kept only while the running total stays within 24 bytes. For
                    // example, eight CJK characters make exactly 24 bytes, and a ninth would be
                    // cut.
                    if (byteCount <= 24)
                    {
                        charCount++;
                    }
                }
                if (byteCount > 24)
                {
                    e.Handled = true;
                    this.IsDeviceNameMaxLen = true;
                    tbDeviceName.Text = tbDeviceName.Text.Remove(charCount);
                    tbDeviceName.Select(tbDeviceName.Text.Length, 0);
                }

            }
            catch (Exception)
            { }
        }

        private void TbDeviceName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Spaces cannot be typed into the device name.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 时区选择改变
        /// </summary>
        private void CmbTimeZone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DateTime deviceLocalTime = new DateTime();
            // Changing the zone converts the stored UTC start time into that zone's local time for
            // the start picker.
            this.Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, ((ComboxItem)e.AddedItems[0]).Name)), Parameters.TimingStartUniversal, ref deviceLocalTime);
            this.unStartTime.SetDateTime = deviceLocalTime;
        }
        #endregion

    }
}
