using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// UCTimeNumericUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class UCTimeNumericUpDown : UserControl
    {
        #region Property

        /// <summary>
        /// 秒数延迟
        /// </summary>
        public int Seconds
        {
            // Delay in seconds from hours and minutes, e.g. 01:30 gives 3600 + 1800 = 5400. Empty
            // text throws.
            get { return (Convert.ToInt32(tbHour.Text) * 3600) + Convert.ToInt32(tbMinute.Text) * 60; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public int Value
        {
            set
            {
                // The input counts units of 10 seconds: 360 per hour and 6 per minute, e.g. 540
                // gives "01" and "30".
                tbHour.Text = Convert.ToString(value / 360).PadLeft(2, '0');
                tbMinute.Text = Convert.ToString((value % 360) / 6).PadLeft(2, '0');
                tbHour.Background = tbMinute.Background = Brushes.White;
            }
        }

        #endregion

        #region Ctor

        public UCTimeNumericUpDown()
        {
            InitializeComponent();

            this.tbHour.Text = this.tbMinute.Text = "00";
            this.SetBackgroundInit();

            this.Timer = new System.Windows.Forms.Timer
            {
                Interval = 50
            };
            Timer.Tick += Timer_Tick;

            this.MouseLeave += (sender, e) =>
            {
                this.SetBackgroundInit();
            };
        }

        #endregion

        #region Event Handle

        /// <summary>
        /// Holds the text to restore when a typed entry grows past two characters.
        /// </summary>
        string addNewValue = "";
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            addNewValue = this.tbMinute.Text;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            if (count >= 10)
            {
                if (button == null) return;

                if (button == btnAdd)
                    BtnAdd_Click(null, null);
                else
                    BtnReduce_Click(null, null);
            }
        }

        private void SetBackgroundInit()
        {
            try
            {
                foreach (var item in this.grid.Children)
                {
                    if (item is TextBox)
                    {
                        (item as TextBox).Background = Brushes.White;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            int tem;
            // The SkyBlue background marks the selected field: hours when highlighted, otherwise
            // minutes, which is then highlighted. Values wrap, 23 to 0 and 59 to 0.
            if (this.tbHour.Background == Brushes.SkyBlue)
            {
                tem = int.Parse(this.tbHour.Text);
                tem++;
                if (tem > 23)
                {
                    tem = 0;
                }
                tbHour.Text = tem.ToString().PadLeft(2, '0');
            }
            else
            {
                this.tbMinute.Background = Brushes.SkyBlue;

                tem = int.Parse(tbMinute.Text);
                tem++;
                if (tem > 59)
                {
                    tem = 0;
                }
                tbMinute.Text = tem.ToString().PadLeft(2, '0');
            }
        }

        private void BtnReduce_Click(object sender, RoutedEventArgs e)
        {
            int tem;
            // Mirrors add: hours wrap 0 to 23, minutes wrap 0 to 59.
            if (this.tbHour.Background == Brushes.SkyBlue)
            {
                tem = int.Parse(tbHour.Text);
                tem--;
                if (tem < 0)
                {
                    tem = 23;
                }
                tbHour.Text = tem.ToString().PadLeft(2, '0');
            }
            else
            {
                this.tbMinute.Background = Brushes.SkyBlue;

                tem = int.Parse(tbMinute.Text);
                tem--;
                if (tem < 0)
                {
                    tem = 59;
                }
                tbMinute.Text = tem.ToString().PadLeft(2, '0');
            }
        }

        private void TbKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Back) return;

                Regex re = new Regex("[0-9]+$");
                if (!re.IsMatch(e.Key.ToString()))
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void TbPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Regex regexChina = new System.Text.RegularExpressions.Regex("[\u4e00-\u9fbb]+$");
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
                else
                {
                    // Remembers the last typed character; TbTextChanged falls back to it on
                    // overflow.
                    addNewValue = e.Text;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void TbTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                var changes = new TextChange[e.Changes.Count];
                e.Changes.CopyTo(changes, 0);

                int offset = changes[0].Offset;

                if (changes[0].AddedLength > 0)
                {
                    int i;
                    // Removes an insertion that leaves a space or text that is not an integer, and
                    // puts the caret back at the insertion point.
                    if (tb.Text.IndexOf(' ') != -1 || !int.TryParse(tb.Text, out i))
                    {
                        tb.Text = tb.Text.Remove(offset, changes[0].AddedLength);
                        tb.Select(offset, 0);
                    }
                    else
                    {
                        // Keeps each field to two digits. Any longer entry is replaced by
                        // addNewValue.
                        if (tb.Text.Length > 2)
                        {
                            tb.Text = addNewValue;
                            return;
                        }
                        else
                        {
                            int number = Convert.ToInt32(tb.Text);

                            // Entries above the limit are clamped: hours to 23, minutes to 59.
                            if (tb == tbHour)
                            {
                                if (number > 23)
                                    tb.Text = "23";
                                if (number < 0)
                                    tb.Text = "0";
                            }

                            if (tb == tbMinute)
                            {
                                if (number > 59)
                                    tb.Text = "59";
                                if (number < 0)
                                    tb.Text = "0";
                            }
                        }
                    }

                    tb.Select(tb.Text.Length, 0);
                }
            }
        }

        /// <summary>
        /// Selecting inside a field highlights it, which picks the field the +/- buttons change.
        /// </summary>
        private void TbSelectionChanged(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                string name = tb.Name;
                switch (name)
                {
                    case "tbHour":
                        tb.Background = Brushes.SkyBlue;
                        tbMinute.Background = Brushes.White;
                        break;

                    case "tbMinute":
                        tb.Background = Brushes.SkyBlue;
                        tbHour.Background = Brushes.White;
                        break;

                    default:
                        break;
                }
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

        private void TbLostFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                if (tb.Text == "")
                {
                    tb.Text = "00";
                }
            }
        }

        private void TbMouseLeave(object sender, MouseEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                if (tb.Text == "")
                {
                    tb.Text = "00";
                }
            }
        }

        #endregion

        System.Windows.Forms.Timer Timer;
        Button button;
        int count;
    }
}
