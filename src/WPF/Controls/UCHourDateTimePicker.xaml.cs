using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using LanroVel.WPF.Data;
using static LanroVel.WPF.Data.ComBoxItemSource;
using LanroVel.Consts;
using LanroVel.Utils;

namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// UCHourDateTimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class UCHourDateTimePicker : UserControl
    {
        #region Property

        /// <summary>
        /// 时间选择器的值 
        /// </summary>
        public DateTime DateTimeValue
        {
            // Only callers outside the control can read the value through the dependency property;
            // the getter is private, so the value is mainly for bindings, which are two-way by
            // default.
            private get
            {
                return (DateTime)this.GetValue(MyDateTimeValue);
            }
            set
            {
                this.SetValue(MyDateTimeValue, value);
            }
        }

        /// <summary>
        /// 设置时间
        /// </summary>
        public DateTime SetDateTime
        {
            // Write-only: sets the combo box texts directly and raises no DateTimeChanged. A
            // second value that is not a multiple of 10 has no matching item in the seconds list.
            set
            {
                this.cmbHour.Text = value.Hour.ToString();
                this.cmbMinute.Text = value.Minute.ToString();
                this.cmbSecond.Text = value.Second.ToString();
            }
        }

        /// <summary>
        /// 选择时间的最大小时
        /// </summary>
        public int MaxHour
        {
            private get
            {
                return (int)this.GetValue(MyHourValue);
            }
            set
            {
                this.SetValue(MyHourValue, value);
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// 日期变化事件
        /// </summary>
        public event Action<DateTime> DateTimeChanged;

        #endregion

        #region Ctor

        public UCHourDateTimePicker()
        {
            InitializeComponent();

            // Runs inside the constructor, so MaxHour is still its default of 23 here; a bound
            // MaxHour only takes effect when the hour list is rebuilt on drop-down open.
            for (int i = 0; i <= MaxHour; i++)
            {
                comboxItemsHours.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }

            for (int i = 0; i < 60; i++)
            {
                comboxItemsMinutes.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }

            // Seconds are offered only in steps of 10: 0, 10, 20, 30, 40, 50.
            for (int i = 0; i <= 50;)
            {
                comboxItemsSeconds.Add(new ComboxItem() { ID = i, Name = i.ToString() });
                i = i + 10;
            }

            this.cmbHour.ItemsSource = this.comboxItemsHours;
            this.cmbMinute.ItemsSource = this.comboxItemsMinutes;
            this.cmbSecond.ItemsSource = this.comboxItemsSeconds;

            this.cmbHour.DropDownOpened += CmbHour_DropDownOpened;
            this.cmbHour.DropDownClosed += CmbHour_DropDownClosed;
        }

        private void CmbHour_DropDownClosed(object sender, EventArgs e)
        {
            // Replacing ItemsSource on open clears the selection, so if nothing was picked the
            // index saved on open is put back.
            if (cmbHour.SelectedIndex < 0)
            {
                cmbHour.SelectedIndex = lastSelectedIndex;
            }
        }

        private void CmbHour_DropDownOpened(object sender, EventArgs e)
        {
            lastSelectedIndex = cmbHour.SelectedIndex;

            // Rebuilt on every open so the hour range follows the current MaxHour, e.g. MaxHour 12
            // gives items 0 to 12.
            comboxItemsHours = new List<ComboxItem>();
            for (int i = 0; i <= MaxHour; i++)
            {
                comboxItemsHours.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }
            cmbHour.ItemsSource = comboxItemsHours;

            int hour = Convert.ToInt32(cmbHour.SelectedValue);
            int minute = Convert.ToInt32(cmbMinute.SelectedValue);
            int second = Convert.ToInt32(cmbSecond.SelectedValue);

            // The static SelectedTime property is shared by every picker instance, so the last picker
            // to write it wins.
            SelectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
        }

        #endregion

        #region Function

        /// <summary>
        /// Total seconds of the selected time, e.g. 1:30:20 gives 3600 + 1800 + 20 = 5420. An
        /// unselected combo converts as null, which is 0.
        /// </summary>
        public int Seconds
        {
            get
            {
                int hour = Convert.ToInt32(cmbHour.SelectedValue);
                int minute = Convert.ToInt32(cmbMinute.SelectedValue);
                int second = Convert.ToInt32(cmbSecond.SelectedValue);

                SelectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);

                return SelectedTime.Hour * 3600 + SelectedTime.Minute * 60 + SelectedTime.Second;
            }
        }

        #endregion

        #region Union Binding

        public static readonly DependencyProperty MyDateTimeValue = DependencyProperty.Register(
            "DateTimeValue", typeof(DateTime), typeof(UCHourDateTimePicker), new FrameworkPropertyMetadata(Default.ZeroDateTime2) { BindsTwoWayByDefault = true });

        public static readonly DependencyProperty MyHourValue = DependencyProperty.Register(
            "MaxHour", typeof(int), typeof(UCHourDateTimePicker), new FrameworkPropertyMetadata(23) { BindsTwoWayByDefault = true });

        #endregion

        #region Event Handle

        /// <summary>
        /// 加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedValuePath is Name, a string, so the values are matched as strings. An
                // exception here is ignored and the combos stay empty.
                this.cmbHour.SelectedValue = DateTimeValue.Hour.ToString();
                this.cmbMinute.SelectedValue = DateTimeValue.Minute.ToString();
                this.cmbSecond.SelectedValue = DateTimeValue.Second.ToString();
            }
            catch (Exception)
            {
            }
        }

        private void ComBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A combo with no selection falls back to the bound value's part, so a partial
                // selection still builds a full time.
                int hour = System.Convert.ToInt32(this.cmbHour.SelectedValue ?? DateTimeValue.Hour);
                int minute = System.Convert.ToInt32(this.cmbMinute.SelectedValue ?? DateTimeValue.Minute);
                int second = System.Convert.ToInt32(this.cmbSecond.SelectedValue ?? DateTimeValue.Second);

                SelectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);

                this.DateTimeValue = SelectedTime;

                if (DateTimeChanged != null) DateTimeChanged(SelectedTime);
            }
            catch (Exception exception)
            {
                Message.ShowError((exception.Message));
            }
        }
        #endregion

        private List<ComboxItem> comboxItemsHours = new List<ComboxItem>();
        private List<ComboxItem> comboxItemsMinutes = new List<ComboxItem>();
        private List<ComboxItem> comboxItemsSeconds = new List<ComboxItem>();
        private static DateTime SelectedTime { get; set; }

        private int lastSelectedIndex;
    }

}
