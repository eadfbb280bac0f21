#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// 自定义用户控件，显示用户窗体电池电量值和颜色。
    /// </summary>
    public partial class Battery
    {
        /// <summary>
        /// Bar width per unit of charge, taken from the bar's designed width so 100 fills it; e.g.
        /// a 50-wide bar gives 0.5, so a charge of 40 draws 20 wide.
        /// </summary>
        private double widthPerPercent;

        /// <summary>
        /// Fill from the markup, used for a charge of 70 and above.
        /// </summary>
        private Brush baseFill;

        #region 自定义附加属性

        /// <summary>
        /// 电池电量值
        /// </summary>
        public static readonly DependencyProperty MyBattery =
            DependencyProperty.Register("BatteryValue", typeof(int), typeof(Battery),
                                        new FrameworkPropertyMetadata(100, OnBatteryValueChanged) { BindsTwoWayByDefault = true });

        private static void OnBatteryValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var battery = (Battery)d;
            if (battery.IsLoaded)
            {
                battery.UserControl_Loaded(battery, null);
            }
        }

        /// <summary>
        /// 电池电量值。可穿透TwoWay绑定Binding，上下改变值。
        /// </summary>
        public int BatteryValue
        {
            set { SetValue(MyBattery, value); }
            private get { return (int)GetValue(MyBattery); }
        }

        #endregion

        public Battery()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since recBattery only exists and has its width
            // after it.
            widthPerPercent = recBattery.Width / 100;
            baseFill = recBattery.Fill;
        }

        /// <summary>
        /// Runs on Loaded and on each later change to BatteryValue, resizing and recolouring the
        /// bar.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clamping writes back through the two-way property, so a bound source also sees 0 or
            // 100.
            if (BatteryValue < 0)
            {
                BatteryValue = 0;
            }

            if (BatteryValue > 100)
            {
                BatteryValue = 100;
            }

            recBattery.Width = BatteryValue * widthPerPercent;

            // 70 and above keeps the fill from the markup; 21 to 69 is orange.
            recBattery.Fill = baseFill;
            if (BatteryValue > 20 && BatteryValue < 70)
            {
                recBattery.Fill = new SolidColorBrush(Colors.DarkOrange);
            }
            if (BatteryValue <= 20)
            {
                recBattery.Fill = new SolidColorBrush(Colors.Red);
            }
        }
    }
}
