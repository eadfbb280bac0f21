using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LanroVel.WPF.Controls
{
    /// <summary>
    /// UCBattery.xaml 的交互逻辑
    /// </summary>
    public partial class UCBattery : UserControl
    {
        /// <summary>
        /// Bar width per unit of charge; with a 50-wide bar, 0.5, so a charge of 40 draws 20 wide.
        /// </summary>
        private double widthPerPercent;

        private Brush defaultFill;

        #region 自定义附加属性

        /// <summary>
        /// 电池电量值
        /// </summary>
        public static readonly DependencyProperty MyBattery =
            DependencyProperty.Register("Battery", typeof(int), typeof(UCBattery),
                                        new FrameworkPropertyMetadata(100, OnBatteryChanged) { BindsTwoWayByDefault = true });

        private static void OnBatteryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UCBattery ctl = (UCBattery)d;
            if (ctl.IsLoaded)
            {
                ctl.UserControl_Loaded(ctl, null);
            }
        }

        /// <summary>
        /// 电池电量值。可穿透TwoWay绑定Binding，上下改变值。
        /// </summary>
        public int Battery
        {
            set { SetValue(MyBattery, value); }
            private get { return (int)GetValue(MyBattery); }
        }

        #endregion

        public UCBattery()
        {
            InitializeComponent();
            // Read after InitializeComponent, which creates recBattery and sets its designed
            // width.
            widthPerPercent = recBattery.Width / 100;
            defaultFill = recBattery.Fill;
        }

        /// <summary>
        /// Runs on Loaded and again whenever the value changes after loading.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clamped values are written back, reaching a two-way bound source too.
            if (this.Battery < 0)
            {
                this.Battery = 0;
            }

            if (this.Battery > 100)
            {
                this.Battery = 100;
            }

            recBattery.Width = this.Battery * widthPerPercent;

            // At 70 or more the markup's fill stays; 21 to 69 turns orange, 20 or less red.
            if (this.Battery >= 70)
            {
                recBattery.Fill = defaultFill;
            }
            if (this.Battery > 20 && this.Battery < 70)
            {
                recBattery.Fill = new SolidColorBrush(Colors.DarkOrange);
            }
            if (this.Battery<=20)
            {
                recBattery.Fill = new SolidColorBrush(Colors.Red);
            }
        }
    }
}
