/*
 * Lets the user pick a delay as days, hours and minutes from three drop-down lists, and keeps it
 * as one total in minutes. The constructor fills the lists. The Value setter clamps a total and
 * splits it into the three selections. The selection-changed handler rebuilds the total from the
 * current indexes, and because each index equals the number it shows, index arithmetic gives
 * minutes directly.
 */
using System;
using System.Windows.Forms;

namespace LanroVel.Controls
{

    public partial class AlarmDelayBox : UserControl
    {
        /// <summary>最大天</summary>
        private const Int32 MAX_DAYS = 31;
        /// <summary>最大分钟</summary>
        private const Int32 MAX_MINUTES = 44640;//31*24*60
        /// <summary>最小分钟</summary>
        private const Int32 MIN_MINUTES = 0;

        /// <summary>表示选中的值</summary>
        private int minutes;

        /// <summary>
        /// 带天、时、分的设置延迟时间的控件
        /// </summary>
        public AlarmDelayBox()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the combo boxes are created there.
            init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void init()
        {
            // Days run from 0 to 31 inclusive, which is 32 items, so index 31 matches MAX_DAYS.
            for (int i = 0; i <= MAX_DAYS; i++)
            {
                cbxDay.Items.Add(i.ToString());
            }

            for (int i = 0; i <= 23; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }

            for (int i = 0; i <= 59; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }
        }

        public int Value
        {
            get
            {
                return minutes;
            }
            set
            {
                minutes = value;
                // The total is clamped to the range 0 to 44640; for example, 50000 becomes 44640,
                // which is exactly 31 days.
                if (minutes > MAX_MINUTES)
                {
                    minutes = MAX_MINUTES;
                }
                else if (minutes < 0)
                {
                    minutes = MIN_MINUTES;
                }
                if (minutes == 0)
                {
                    // With a total of zero, every list goes to index 0, which matches a total of
                    // 0.
                    cbxDay.SelectedIndex = 0;
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                    return;
                }
                else
                {
                    // Example: 1500 minutes gives d = 1 with 60 left over, then h = 1, then minute
                    // 0.
                    int d = minutes / 1440;
                    
                    // Each SelectedIndex set that changes the index fires
                    // cbxMinute_SelectedIndexChanged, which recomputes minutes from all three
                    // boxes, so the rest is taken before the day box is set.
                    int tempMin1 = minutes - d * 1440;

                    cbxDay.SelectedIndex = d;

                    int h = tempMin1 / 60;

                    cbxHour.SelectedIndex = h;

                    int tempMin2 = tempMin1 - h * 60;

                    cbxMinute.SelectedIndex = tempMin2;

                }
            }
        }

        private void cbxMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            //最大值为31天
            if (cbxDay.SelectedIndex == MAX_DAYS)
            {
                // At 31 days, hours and minutes are forced to 0, so the total cannot exceed
                // MAX_MINUTES.
                cbxHour.SelectedIndex = 0;
                cbxMinute.SelectedIndex = 0;
            }

            int d = cbxDay.SelectedIndex;
            int h = cbxHour.SelectedIndex;
            int min = cbxMinute.SelectedIndex;

            // For example, 2 days, 3 hours and 5 minutes gives 2*1440 + 3*60 + 5 = 2885.
            minutes = d * 60 * 24 + h * 60 + min;
        }

        private void cbxMinute_Move(object sender, EventArgs e)
        {

        }
    }
}
