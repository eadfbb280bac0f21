using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LanroVel.Consts;


namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// UCDateTimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class UCDateTimePicker : UserControl
    {
        /// <summary>
        /// Drives the press-and-hold repeat. It is a Windows Forms timer, so Tick runs on the UI
        /// thread and can write the text boxes directly.
        /// </summary>
        System.Windows.Forms.Timer Timer;
        /// <summary>
        /// The arrow button currently held down, as set on mouse press, so one timer can serve both
        /// directions.
        /// </summary>
        Button button;
        /// <summary>
        /// This is static, so the month length last computed on leaving a day box is shared by
        /// every instance of this control.
        /// </summary>
        static int DAY_MAX = 30;
        /// <summary>
        /// Counts 50 ms ticks since the press. It is reset to zero only on mouse release.
        /// </summary>
        int count;

        /// <summary>
        /// 默认年份格式为4位数
        /// </summary>
        private int YearLength = 4;
        const int MONTH_MIN = 1, MONTH_MAX = 12;
        const int DAY_MIN = 1;
        const int HOUR_MIN = 0, HOUR_MAX = 23;
        const int MINUTE_MIN = 0, MINUTE_MAX = 59;
        const int SECOND_MIN = 0, SECOND_MAX = 59;
        /// <summary>
        /// The text box that had keyboard focus when the pointer entered an arrow button. The
        /// up/down handlers act on this box, because the button may take focus once clicked.
        /// </summary>
        IInputElement Element;
        /// <summary>
        /// 记录光标对应的文本
        /// </summary>
        private string addNewValue = "";

        public UCDateTimePicker()
        {
            InitializeComponent();
            // This must run before InitParameters, because it sets YearLength, and the initial
            // year text is trimmed by that length.
            ResetDateTimeFormat(Default.DateType);
            InitParameters();
            SetBackgroundInit();
            MouseLeave += (s1, e1) =>
            {
                SetBackgroundInit();
            };
            //计时器
            Timer = new System.Windows.Forms.Timer();
            // 50 ms per tick; together with the threshold of 10 in Timer_Tick, a hold starts
            // repeating after about 500 ms.
            Timer.Interval = 50; //控制时钟每50MS执行一次
            Timer.Tick += new EventHandler(Timer_Tick);//时钟事件
            //按钮进入事件（解决鼠标放上按钮后无法加减数值问题）
            button_up.MouseEnter += new MouseEventHandler(ButtonMouseEnter);
            button_down.MouseEnter += new MouseEventHandler(ButtonMouseEnter);
        }

        #region 根据给出的格式修正年和日对应的时间格式
        /// <summary>
        /// 根据给出的格式修正年和日对应的位置
        /// </summary>
        /// <param name="dateFormat"></param>
        private void ResetDateTimeFormat(string dateFormat)
        {
            try
            {
                string spliter = "-";
                // These are grid column indices: the year box sits in column 0 and the day box in
                // column 4.
                int yearIndex = 0, dayIndex = 4;
                //从前往后找，取第一个非字母字符作为数据格式间的分隔符
                char s = dateFormat.FirstOrDefault(item => !System.Text.RegularExpressions.Regex.IsMatch(item.ToString(), "[a-zA-Z]"));
                spliter = s.ToString();

                if (spliter == "\0")
                    return;
                //拆分成{yyyy,-,mm,-,dd}
                var result = dateFormat.Split(spliter.ToArray()).ToList();
                // These inserts assume exactly three date parts. Inserting at 1 and then at 3 puts
                // the separators between them.
                result.Insert(1, spliter);
                result.Insert(3, spliter);

                if (result.Contains("yyyy"))
                {
                    YearLength = 4;
                    tbYear.Width = 32;
                    yearIndex = result.IndexOf("yyyy");
                }
                else
                {
                    YearLength = 2;
                    tbYear.Width = 17;
                    yearIndex = result.IndexOf("yy");
                }
                // Only the year and day boxes are moved. The month box stays in column 2, so the
                // format must have the month in the middle.
                dayIndex = result.IndexOf("dd");
                Grid.SetColumn(tbYear, yearIndex);
                Grid.SetColumn(tbDay, dayIndex);
                tbFormat1.Text = tbFormat2.Text = spliter;
            }
            catch (Exception ex)
            {
                //出错，则返回默认格式 "yyyy-mm-dd HH:mm:ss" 
                Grid.SetColumn(tbYear, 0);
                Grid.SetColumn(tbDay, 4);
                tbFormat1.Text = tbFormat2.Text = "-";
            }
        }
        #endregion

        void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            // Once 10 ticks pass, every later tick steps the value again, about 20 steps per
            // second, until the button is released.
            if (count >= 10)
            {
                //鼠标点击时间超过500MS,就进行增加或减少数值
                if (button == null)
                    return;

                if (button == button_up)
                {
                    // The click handlers ignore sender and e, so passing null is enough to reuse
                    // them.
                    button_up_Click(null, null);
                }
                else
                {
                    button_down_Click(null, null);
                }
            }
        }


        /// <summary>
        /// 初始化控件背景颜色
        /// </summary>
        void SetBackgroundInit()
        {
            try
            {
                foreach (UIElement e in grid.Children)
                {
                    if (e is TextBox)
                    {
                        (e as TextBox).Background = Brushes.White;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ButtonMouseEnter(object sender, MouseEventArgs e)
        {
            // This captures focus before the press moves it. Without it, holding an arrow would
            // not know which box to change.
            Element = Keyboard.FocusedElement;
        }

        public DateTime GetDateTime
        {
            get
            {
                // This throws if any box is empty or not numeric, or if the parts form no valid
                // date. With a two-digit year, the text is expanded to a full year by the current
                // calendar.
                return new DateTime(GetFullYear(Convert.ToInt32(tbYear.Text)), Convert.ToInt32(tbMonth.Text), Convert.ToInt32(tbDay.Text), Convert.ToInt32(tbHour.Text), Convert.ToInt32(tbMinute.Text), Convert.ToInt32(tbSecond.Text));
            }
        }
        /// <summary>
        /// 设置时间
        /// </summary>
        public DateTime SetDateTime
        {
            set
            {
                // This keeps the last YearLength digits. For example, 2024 with YearLength 2
                // becomes "24", and with 4 it stays "2024".
                tbYear.Text = value.Year.ToString().Remove(0, 4 - YearLength);
                tbMonth.Text = value.Month.ToString();
                tbDay.Text = value.Day.ToString();

                tbHour.Text = value.Hour.ToString();
                tbMinute.Text = value.Minute.ToString();
                tbSecond.Text = value.Second.ToString();

                SetBackgroundInit();
            }
        }

        /// <summary>
        /// The SkyBlue background marks the selected field. The arrow handlers later read it back
        /// to decide which box to change, so exactly one box should be SkyBlue.
        /// </summary>
        private void TextboxSelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox control = sender as TextBox;
            if (control != null)
            {
                switch (control.Name)
                {
                    case "tbYear":
                        control.Background = Brushes.SkyBlue;
                        tbMonth.Background = Brushes.White;
                        tbDay.Background = Brushes.White;
                        tbHour.Background = Brushes.White;
                        tbMinute.Background = Brushes.White;
                        tbSecond.Background = Brushes.White;
                        break;
                    case "tbMonth":
                        control.Background = Brushes.SkyBlue;
                        tbYear.Background = Brushes.White;
                        tbDay.Background = Brushes.White;
                        tbHour.Background = Brushes.White;
                        tbMinute.Background = Brushes.White;
                        tbSecond.Background = Brushes.White;
                        break;
                    case "tbDay":
                        control.Background = Brushes.SkyBlue;
                        tbYear.Background = Brushes.White;
                        tbMonth.Background = Brushes.White;
                        tbHour.Background = Brushes.White;
                        tbMinute.Background = Brushes.White;
                        tbSecond.Background = Brushes.White;
                        break;
                    case "tbHour":
                        control.Background = Brushes.SkyBlue;
                        tbYear.Background = Brushes.White;
                        tbMonth.Background = Brushes.White;
                        tbDay.Background = Brushes.White;
                        tbMinute.Background = Brushes.White;
                        tbSecond.Background = Brushes.White;
                        break;
                    case "tbMinute":
                        control.Background = Brushes.SkyBlue;
                        tbYear.Background = Brushes.White;
                        tbMonth.Background = Brushes.White;
                        tbDay.Background = Brushes.White;
                        tbHour.Background = Brushes.White;
                        tbSecond.Background = Brushes.White;
                        break;
                    case "tbSecond":
                        control.Background = Brushes.SkyBlue;
                        tbYear.Background = Brushes.White;
                        tbMonth.Background = Brushes.White;
                        tbDay.Background = Brushes.White;
                        tbHour.Background = Brushes.White;
                        tbMinute.Background = Brushes.White;
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// 按钮增加功能
        /// </summary>
        private void button_up_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This re-highlights the box remembered in Element, so the SkyBlue checks below
                // pick that field even if focus has moved to the button.
                TextboxSelectionChanged(Element, null);
                if (tbYear.Background == Brushes.SkyBlue)
                {
                    //年份增加
                    int year = int.Parse(tbYear.Text);
                    year++;

                    // The year has no upper wrap here. Digits beyond the last YearLength are
                    // dropped, so "99" with two digits steps to "00".
                    tbYear.Text = (YearLength == 2 ? year % 100 : year).ToString().PadLeft(YearLength, '0');
                }
                else if (tbMonth.Background == Brushes.SkyBlue)
                {
                    //月份增加
                    int month = int.Parse(tbMonth.Text);
                    month++;
                    if (month > MONTH_MAX)
                    {
                        month = 1;
                    }
                    tbMonth.Text = month.ToString().PadLeft(2, '0');
                    int month_days = DateTime.DaysInMonth(GetFullYear(Convert.ToInt32(tbYear.Text)), month);
                    if (int.Parse(tbDay.Text) > month_days) tbDay.Text = month_days.ToString();
                }
                else if (tbDay.Background == Brushes.SkyBlue)
                {
                    //日增加
                    int day = int.Parse(tbDay.Text);
                    // The month length is taken for the current year, not the year in the box.
                    // February therefore follows the present year's leap status.
                    int max_day = DateTime.DaysInMonth(DateTime.Now.Year, Convert.ToInt32(tbMonth.Text));
                    day++;
                    // Past the last day of the month, the day wraps to 1. For example, in April,
                    // 30 steps to 01.
                    if (day > max_day)
                    {
                        day = 1;
                    }
                    tbDay.Text = day.ToString().PadLeft(2, '0');
                }
                else if (tbHour.Background == Brushes.SkyBlue)
                {
                    //小时增加
                    int hour = int.Parse(tbHour.Text);
                    hour++;
                    if (hour > HOUR_MAX)
                    {
                        hour = 0;
                    }
                    tbHour.Text = hour.ToString().PadLeft(2, '0');
                }
                else if (tbMinute.Background == Brushes.SkyBlue)
                {
                    //分钟增加
                    int minute = int.Parse(tbMinute.Text);
                    minute++;
                    if (minute > MINUTE_MAX)
                    {
                        minute = 0;
                    }
                    tbMinute.Text = minute.ToString().PadLeft(2, '0');
                }
                else if (tbSecond.Background == Brushes.SkyBlue)
                {
                    //秒增加
                    int second = int.Parse(tbSecond.Text);
                    second++;
                    if (second > SECOND_MAX)
                    {
                        second = 0;
                    }
                    tbSecond.Text = second.ToString().PadLeft(2, '0');
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 按钮减小功能
        /// </summary>
        private void button_down_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextboxSelectionChanged(Element, null);
                if (tbYear.Background == Brushes.SkyBlue)
                {
                    //年份减小
                    int year = int.Parse(tbYear.Text);
                    year--;
                    // Decrementing never goes below the current year, comparing the full number.
                    if (GetFullYear(year) < DateTime.Now.Year)
                    {
                        year = DateTime.Now.Year;
                    }
                    tbYear.Text = (YearLength == 2 ? year % 100 : year).ToString().PadLeft(YearLength, '0');
                }
                else if (tbMonth.Background == Brushes.SkyBlue)
                {
                    //月份减小
                    int month = int.Parse(tbMonth.Text);
                    month--;
                    if (month < 1)
                    {
                        month = MONTH_MAX;
                    }
                    tbMonth.Text = month.ToString().PadLeft(2, '0');
                    int month_days = DateTime.DaysInMonth(GetFullYear(Convert.ToInt32(tbYear.Text)), month);
                    if (int.Parse(tbDay.Text) > month_days) tbDay.Text = month_days.ToString();
                }
                else if (tbDay.Background == Brushes.SkyBlue)
                {
                    //日减小
                    int day = int.Parse(tbDay.Text);
                    // This uses the same current-year month length as the up button. Below 1, the
                    // day wraps to that month's last day.
                    int max_day = DateTime.DaysInMonth(DateTime.Now.Year, Convert.ToInt32(tbMonth.Text));
                    day--;
                    if (day < 1)
                    {
                        day = max_day;
                    }
                    tbDay.Text = day.ToString().PadLeft(2, '0');
                }
                else if (tbHour.Background == Brushes.SkyBlue)
                {
                    //小时减小
                    int hour = int.Parse(tbHour.Text);
                    hour--;
                    if (hour < 0)
                    {
                        hour = HOUR_MAX;
                    }
                    tbHour.Text = hour.ToString().PadLeft(2, '0');
                }
                else if (tbMinute.Background == Brushes.SkyBlue)
                {
                    //分钟减小
                    int minute = int.Parse(tbMinute.Text);
                    minute--;
                    if (minute < 0)
                    {
                        minute = 59;
                    }
                    tbMinute.Text = minute.ToString().PadLeft(2, '0');
                }
                else if (tbSecond.Background == Brushes.SkyBlue)
                {
                    //秒
                    int second = int.Parse(tbSecond.Text);
                    second--;
                    if (second < 0)
                    {
                        second = 59;
                    }
                    tbSecond.Text = second.ToString().PadLeft(2, '0');
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitParameters()
        {
            //初始化文本框
            tbYear.Text = DateTime.Now.Year.ToString().Remove(0,4- YearLength);
            // These are set without zero padding. Padding is only added when a box loses focus or
            // is stepped.
            tbMonth.Text = DateTime.Now.Month.ToString();
            tbDay.Text = DateTime.Now.Day.ToString();
            tbHour.Text = DateTime.Now.Hour.ToString();
            tbMinute.Text = DateTime.Now.Minute.ToString();
            tbSecond.Text = DateTime.Now.Second.ToString();
        }

        private void Numtextboxchanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                // Only the first change is inspected. Typing and single edits produce one change.
                TextChange[] change = new TextChange[e.Changes.Count];
                e.Changes.CopyTo(change, 0);

                int offset = change[0].Offset;
                if (change[0].AddedLength > 0)
                {
                    int num;
                    // This rejects any insertion that leaves the box non-numeric or containing a
                    // space. int.TryParse would accept a leading sign or surrounding spaces.
                    if (textBox.Text.IndexOf(' ') != -1 || !int.TryParse(textBox.Text, out num))
                    {
                        // Setting Text raises this handler again. That nested call sees a removal,
                        // with AddedLength 0, so it does nothing.
                        textBox.Text = textBox.Text.Remove(offset, change[0].AddedLength);
                        textBox.Select(offset, 0);
                    }
                    else
                    {
                        // The year box allows up to 4 characters and the others up to 2. This is
                        // independent of YearLength.
                        var maxValue = textBox.Name == "tbYear" ? 4 : 2;
                        if (textBox.Text.Length > maxValue)
                        {
                            // When a box overflows, its text is replaced by the last typed input
                            // recorded in TextBoxPreviewTextInput. For example, typing "7" into
                            // "12" leaves "7".
                            textBox.Text = addNewValue;
                            return;
                        }
                    }
                    textBox.Select(textBox.Text.Length, 0);
                }
            }
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        bool IsNumber(string str)
        {
            // The pattern is anchored only at the end, so any string ending in a digit matches.
            return System.Text.RegularExpressions.Regex.IsMatch(str, "[0-9]+$");
        }

        private void Button_up_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This records which arrow is held, so Timer_Tick knows the direction.
            button = sender as Button;
            Timer.Start();
        }

        private void Button_up_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Timer.Stop();
            // Resetting here makes the next press wait the full 500 ms again before repeating.
            count = 0;
        }

        private void Button_down_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            button = sender as Button;
            Timer.Start();
        }

        private void Button_down_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Timer.Stop();
            count = 0;
        }

        /// <summary>
        /// 日期或是时间失去焦点，判断是否超出其规定的范围
        /// </summary>
        private void TimeValueFormat(object sender, RoutedEventArgs e)
        {
            try
            {
                int num = 0;
                TextBox txtTemp = sender as TextBox;
                var maxValue = txtTemp.Name == "tbYear" ? YearLength : 2;
                // An empty box becomes 0 and is padded. It is then raised to the field minimum
                // below: 00 for time fields, 01 for month and day, and the current year for the
                // year.
                if (txtTemp.Text == "") txtTemp.Text = "0";
                if (txtTemp.Text.Length < maxValue)
                {
                    // For example, "5" in a two-digit box becomes "05"; the year box is padded
                    // to YearLength.
                    txtTemp.Text = txtTemp.Text.PadLeft(maxValue, '0');
                }

                if (int.TryParse(txtTemp.Text, out num))
                {
                    if (txtTemp == tbYear)
                    {
                        if (num > DateTime.MaxValue.Year) txtTemp.Text = DateTime.MaxValue.Year.ToString();
                        // Years earlier than the current year are not kept. This check runs after
                        // the maximum check, so the value that was parsed decides it.
                        if (GetFullYear(num) < DateTime.Now.Year)
                        {
                            txtTemp.Text = DateTime.Now.Year.ToString().Remove(0, 4 - YearLength);
                        }
                    }

                    if (txtTemp == tbMonth)
                    {
                        if (num > MONTH_MAX) txtTemp.Text = MONTH_MAX.ToString();
                        if (num < MONTH_MIN) txtTemp.Text = MONTH_MIN.ToString().PadLeft(2, '0');
                    }

                    if (txtTemp == tbDay)
                    {
                        // The month length uses the year and month shown in the boxes. For
                        // example, 2024 with month 2 gives 29, so a day of 31 becomes 29. If the
                        // year text is not numeric, this throws, and the value is left unchanged.
                        DAY_MAX = DateTime.DaysInMonth(GetFullYear(Convert.ToInt32(tbYear.Text)), GetMonthValue(tbMonth.Text));
                        if (num > DAY_MAX) txtTemp.Text = DAY_MAX.ToString();
                        if (num < DAY_MIN) txtTemp.Text = DAY_MIN.ToString().PadLeft(2, '0');
                    }

                    if (txtTemp == tbHour)
                    {
                        if (num > HOUR_MAX) txtTemp.Text = HOUR_MAX.ToString();
                        if (num < HOUR_MIN) txtTemp.Text = "00";
                    }

                    if (txtTemp == tbMinute)
                    {
                        if (num > MINUTE_MAX) txtTemp.Text = MINUTE_MAX.ToString();
                        if (num < MINUTE_MIN) txtTemp.Text = "00";
                    }

                    if (txtTemp == tbSecond)
                    {
                        if (num > SECOND_MAX) txtTemp.Text = SECOND_MAX.ToString();
                        if (num < SECOND_MIN) txtTemp.Text = "00";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private int GetFullYear(int year)
        {
            return YearLength == 2 ? System.Globalization.CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(year) : year;
        }

        private int GetMonthValue(string monthStr)
        {
            try
            {
                // This gives a usable month, clamped to 1 to 12, for the month-length lookup. Text
                // that cannot be parsed falls back to the current month.
                int month = 1;
                if (int.TryParse(monthStr, out month))
                {
                    if (month > MONTH_MAX) return MONTH_MAX;
                    else if (month < MONTH_MIN) return MONTH_MIN;
                    else return month;
                }
                else
                    return DateTime.Now.Month;
            }
            catch (Exception)
            {
                return DateTime.Now.Month;
            }

        }

        /// <summary>
        /// 判断键盘按下的是否是数字
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace must pass so digits can be deleted.
                if (e.Key == Key.Back)
                    return;

                // Key names end in a digit only for digit keys, such as D7 or NumPad7, so only
                // those get through. Other keys, including Delete and the arrow keys, are marked
                // handled.
                bool flag = System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "[0-9]+$");
                if (!flag) e.Handled = true;
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void TextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Text made of CJK ideographs, as composed by an input method, is stripped from
                // the box and swallowed. This happens here because the numeric check in KeyDown
                // does not see composed text.
                bool flag = System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[\u4e00-\u9fbb]+$");
                if (flag)
                {
                    var textBox = sender as TextBox;
                    if (textBox.Text.Contains(e.Text))
                    {
                        textBox.Text = textBox.Text.Replace(e.Text, "");
                        textBox.Select(textBox.Text.Length, 0);
                    }
                    e.Handled = true;
                }
                else
                {
                    // This remembers the last typed text, so Numtextboxchanged can fall back to it
                    // when a box overflows its length.
                    addNewValue = e.Text;
                }

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
    }
}
