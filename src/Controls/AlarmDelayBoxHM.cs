/*
 * Lets the user pick a delay as hours and minutes from two drop-down lists laid out in a table.
 * init fills the hour list from 0 to MAX_HOURS and the minute list from 0 to 59, and setMax_Hours
 * reruns it with a new limit. The Value getter reads the selected indexes and returns the total in
 * units of ten seconds. The setter treats its input as seconds, clamps it to MAX_SECONDS and
 * selects the matching hour and minute.
 */
using System;
using System.Windows.Forms;

namespace LanroVel.Controls
{

    public partial class AlarmDelayBoxHM : UserControl
    {
        /// <summary>
        /// Highest hour item; it is changed through setMax_Hours, and init rederives MAX_SECONDS
        /// from it.
        /// </summary>
        int MAX_HOURS = 9;
        int MAX_SECONDS = 32400;//9*60*60
        int seconds;
        int MIN_SECONDS = 0;
        /// <summary>
        /// 带时、分的设置延迟时间的控件
        /// </summary>
        public AlarmDelayBoxHM()
        {
            InitializeComponent();
            init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void init()
        {
            // 安全起见先清空
            cbxHour.Items.Clear();
            // Clearing first keeps repeated calls from setMax_Hours from adding duplicate items.
            cbxMinute.Items.Clear();

            MAX_SECONDS = MAX_HOURS * 60 * 60;

            for (int i = 0; i <= MAX_HOURS; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }

            for (int i = 0; i <= 59; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }
        }

        public int setMax_Hours
        {
            set
            {
                MAX_HOURS = value;
                init();
            }
        }
       

        public int Value
        {
            get
            {
                int hour = cbxHour.SelectedIndex;
                int minute = cbxMinute.SelectedIndex;

                // Item text equals its index, so indexes serve as counts; e.g. 1 h 30 min gives
                // 5400 seconds and returns 540.
                seconds = hour * 60 * 60 + minute * 60 ;

                return seconds / 10;
            }
            set
            {
                seconds = value;
                if (seconds > MAX_SECONDS)
                {
                    seconds = MAX_SECONDS;
                }
                else if (seconds < 0)
                {
                    seconds = MIN_SECONDS;
                }
                if (seconds == 0)
                {
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                    return;
                }

                int min = seconds;

                // e.g. 5400 gives hour 1 with 1800 seconds left, which is minute 30.
                int h = min / 60 / 60;
                cbxHour.SelectedIndex = h;

                int tempMin1 = min - h * 60 * 60;
                int tempMin2 = tempMin1 / 60;

                cbxMinute.SelectedIndex = tempMin2;
            }
        }

        private void Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbxHour.Text != null)
                {
                    // Hour 24 only exists when setMax_Hours is at least 24; then minute resets to
                    // 0. A conversion failure, such as empty text with nothing selected, is caught
                    // and ignored.
                    if (Convert.ToInt16(this.cbxHour.Text) == 24)
                    {
                        this.cbxMinute.SelectedIndex = 0;                        
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            //校正两个Label的Margin.Bottom
            base.OnSizeChanged(e);
            // The panel's extra height over the combo box becomes the labels' bottom margin so
            // their centred text lines up with the box; when the box is as tall or taller, the
            // designer margin stays.
            int bottom = this.tlpAlarmDelayBoxHM.Height - this.cbxHour.Height;
            if (bottom > 0)
            {
                this.lblHour.Margin = new Padding(0, 0, 0, bottom);
                this.lblMinute.Margin = new Padding(0, 0, 0, bottom);
            }
        }
    }
}
