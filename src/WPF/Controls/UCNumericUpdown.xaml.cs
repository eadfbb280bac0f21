using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LanroVel.Consts;
using LanroVel.WPF.Data;
using LanroVel.Utils;
using System.Text.RegularExpressions;
using System.Windows.Threading;

namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// UCNumericUpdown.xaml 的交互逻辑
    /// </summary>
    public partial class UCNumericUpDown : UserControl
    {
        #region Property

        /// <summary>
        /// 值
        /// </summary>
        public double Value
        {
            get
            {
                return _value;
            }
            // The text is always rewritten, even when the value is unchanged, and the bound
            // CalibrationValue is updated only when the value changes.
            set
            {
                this.tbValue.Text = value.ToStringEx(1);

                if (_value != value)
                {
                    _value = value;
                    CalibrationValue = _value;
                }
            }
        }

        /// <summary>
        /// 校准值
        /// </summary>
        public double CalibrationValue
        {
            private get
            {
                return (double)this.GetValue(MyCalibrationValue);
            }
            set
            {
                this.SetValue(MyCalibrationValue, value);
            }
        }

        /// <summary>
        /// 校准范围最大值
        /// </summary>
        public double CalibrationRangMaxValue = 5;

        /// <summary>
        /// 校准范围最小值
        /// </summary>
        public double CalibrationRangMinValue = -5;

        /// <summary>
        /// 校准增量
        /// </summary>
        public double CalibrationIncremnt = 0.1;

        #endregion

        #region Ctor

        public UCNumericUpDown()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handle

        /// <summary>
        /// 加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded copies the bound CalibrationValue in once; later binding changes do not reach
            // Value.
            Value = CalibrationValue;

            this.Timer = new System.Windows.Forms.Timer();
            // 50 ms ticks; repeating starts once count reaches 10, so holding a button begins
            // auto-repeat after about 500 ms and then steps every tick.
            this.Timer.Interval = 50;
            this.Timer.Tick += Timer_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            if (count >= 10)
            {
                if (button == null)
                {
                    return;
                }

                if (button == btnAdd)
                    this.BtnAdd_Click(null, null);
                else
                    this.BtnReduce_Click(null, null);
            }
        }

        /// <summary>
        /// 减少值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReduce_Click(object sender, RoutedEventArgs e)
        {
            // The step is applied only while inside the range and then clamped, e.g. -4.95 - 0.1
            // gives -5.05, which is clamped to -5.
            if (Value > CalibrationRangMinValue)
            {
                Value -= CalibrationIncremnt;
                if (Value < CalibrationRangMinValue)
                    Value = CalibrationRangMinValue;
                this.tbValue.Text = Value.ToStringEx(1);
            }
        }

        /// <summary>
        ///增加值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (Value < CalibrationRangMaxValue)
            {
                Value += CalibrationIncremnt;
                if (Value > CalibrationRangMaxValue)
                    Value = CalibrationRangMaxValue;
                this.tbValue.Text = Value.ToStringEx(1);
            }
        }

        /// <summary>
        /// 值变改鉴定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    var changes = new TextChange[e.Changes.Count];
                    e.Changes.CopyTo(changes, 0);

                    int offset = changes[0].Offset;
                    if (changes[0].AddedLength > 0)
                    {
                        // A space, or a minus anywhere but the first position, makes the
                        // just-added text be removed again.
                        if (tb.Text.IndexOfAny(new char[] { ' ', '-' }) != -1)
                        {
                            if (tb.Text.IndexOf('-') != 0)
                            {
                                tb.Text = tb.Text.Remove(offset, changes[0].AddedLength);
                            }
                        }
                        // A leading decimal point is expanded so the text still converts, e.g. "."
                        // becomes "0." and "-." becomes "-0.".
                        if (tb.Text == ".")
                        {
                            tb.Text = "0.";
                        }
                        if (tb.Text == "-.")
                        {
                            tb.Text = "-0.";
                        }
                    }
                }
                tb.Select(tb.Text.Length, 0);
            }
            catch (Exception)
            {
                Value = 0;
            }
        }

        /// <summary>
        /// 文本输入  PreviewTextInput ：先统计键盘字符  再统计中文输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Drops CJK ideographs that an input method can insert without raising KeyDown.
                System.Text.RegularExpressions.Regex regexChina = new System.Text.RegularExpressions.Regex("[\u4e00-\u9fbb]+$");
                if (regexChina.IsMatch(e.Text))
                {
                    var textbox = (TextBox)sender;
                    if (textbox.Text.Contains(e.Text))
                    {
                        textbox.Text = textbox.Text.Replace(e.Text, "");
                        textbox.Select(textbox.Text.Length, 0);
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
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbValue_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Back) return;

                TextBox t = sender as TextBox;
                // Digits pass because the key name ends in a digit (e.g. D5 or NumPad5). Decimal
                // is allowed once, and minus only when all the text is selected, so it can only
                // start the number.
                if (!(e.Key == Key.Subtract || e.Key == Key.OemMinus || e.Key == Key.Decimal || e.Key == Key.OemPeriod))
                {
                    System.Text.RegularExpressions.Regex regexNum = new System.Text.RegularExpressions.Regex("[0-9]+$");
                    if (!regexNum.IsMatch(e.Key.ToString()))
                    {
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                {
                    if (t.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (t.SelectionLength != t.Text.Length)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }


        private void BtnAdd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            button = sender as Button;
            Timer.Start();
        }
        private void BtnAdd_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Timer.Stop();
            count = 0;
        }
        private void BtnReduce_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            button = sender as Button;
            Timer.Start();
        }
        private void BtnReduce_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Timer.Stop();
            count = 0;
        }

        private void TbValue_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.tbValue.Text == "")
            {
                Value = 0;
            }
            else
            {
                double parsed;
                if (!double.TryParse(this.tbValue.Text, out parsed))
                {
                    this.tbValue.Text = Value.ToStringEx(1);
                    return;
                }
                if (Convert.ToDouble(this.tbValue.Text) > CalibrationRangMaxValue)
                {
                    this.tbValue.Text = CalibrationRangMaxValue.ToString();
                }
                if (Convert.ToDouble(this.tbValue.Text) < CalibrationRangMinValue)
                {
                    this.tbValue.Text = CalibrationRangMinValue.ToString();
                }

                Value = Convert.ToDouble(this.tbValue.Text);
            }
        }

        private void TbValue_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.tbValue.Text == "")
            {
                Value = 0;
            }
            else
            {
                double parsed;
                if (!double.TryParse(this.tbValue.Text, out parsed))
                {
                    this.tbValue.Text = Value.ToStringEx(1);
                    return;
                }
                if (Convert.ToDouble(this.tbValue.Text) > CalibrationRangMaxValue)
                {
                    this.tbValue.Text = CalibrationRangMaxValue.ToString();
                }
                if (Convert.ToDouble(this.tbValue.Text) < CalibrationRangMinValue)
                {
                    this.tbValue.Text = CalibrationRangMinValue.ToString();
                }

                Value = Convert.ToDouble(this.tbValue.Text);
            }
        }

        #endregion

        #region Union Binding

        public static readonly DependencyProperty MyCalibrationValue = DependencyProperty.Register(
            "CalibrationValue", typeof(double), typeof(UCNumericUpDown), new FrameworkPropertyMetadata(0.0) { BindsTwoWayByDefault = true });

        #endregion

        System.Windows.Forms.Timer Timer;
        Button button;
        int count;
        private double _value;
    }
}
