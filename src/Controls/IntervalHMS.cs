/*
 * A Windows Forms user control for picking a duration with three combo boxes for hours, minutes
 * and seconds, and for converting that choice to and from a total in seconds. The item lists come
 * either from init, which gives hours 0..MAX_HOURS, minutes 0..59 and seconds 0..50 in steps of
 * 10, or from SetMax_Value, which sets custom limits and a custom step. Value reads and writes the
 * choice through item indices, so it depends on each list starting at 0 and rising by one, or by
 * the seconds step. Each combo box change resets minutes and seconds when hour 24 is chosen, then
 * raises SelectedChanged.
 */
using System;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    public partial class IntervalHMS : UserControl
    {
        public IntervalHMS()
        {
            InitializeComponent();
            // init computes this value again, so the default maximum is 24 × 3600 = 86400 seconds.
            MAX_SECONDS = MAX_HOURS * 60 * 60;
            init();
        }
        /// <summary>
        /// This property can only be set. Because init resets the step and rebuilds all three
        /// lists, it discards any custom limits set earlier by SetMax_Value.
        /// </summary>
        public int setMax_Hours
        {
            set 
            {
                this.MAX_HOURS = value; init();
            }
        }
        /// <summary>
        /// Rebuilds the lists to custom limits. For example, (0, 5, 30) gives hour 0, minutes 0..5
        /// and seconds 0, 10, 20, 30, with a maximum of 330 seconds.
        /// </summary>
        public void SetMax_Value(int maxHours, int maxMinutes, int maxSeconds, int stepSeconds = 10)
        {
            this.MAX_HOURS = maxHours;
            this.SECONDS_STEP = stepSeconds;
            this.MAX_SECONDS = maxHours * 60 * 60 + maxMinutes * 60 + maxSeconds;
            // A total below MIN_SECONDS is raised to it, and so is maxSeconds, so that the seconds
            // list still reaches the minimum. For example, (0, 0, 0) yields the seconds items 0
            // and 10.
            if (MAX_SECONDS < MIN_SECONDS)
            {
                MAX_SECONDS = MIN_SECONDS;
                maxSeconds =  MIN_SECONDS;
            }
            cbxHour.Items.Clear();
            cbxMinute.Items.Clear();
            cbxSecond.Items.Clear();
            for (int i = 0; i <= maxHours; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }
            for (int i = 0; i <= maxMinutes; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }
            for (int i = 0; i <= maxSeconds; i+= stepSeconds)
            {
                cbxSecond.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// MIN_SECONDS is the lowest total that Value accepts. SECONDS_STEP turns a seconds index
        /// into seconds.
        /// </summary>
        private int MAX_HOURS = 24;
        private int MAX_SECONDS;
        private int MIN_SECONDS = 10;
        private int SECONDS_STEP = 10;
        public void modifyHour(int newHour)
        {
            MAX_HOURS = newHour;
            init();
        }
        private void init()
        {
            MAX_SECONDS = MAX_HOURS * 60 * 60;
            // The step goes back to 10 to match the fixed seconds list built below.
            SECONDS_STEP = 10;
            cbxHour.Items.Clear();
            cbxMinute.Items.Clear();
            cbxSecond.Items.Clear();
            for (int i = 0; i <= this.MAX_HOURS; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }
            for (int i = 0; i <= 59; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }
            for (int i = 0; i <= 50; i += 10)
            {
                cbxSecond.Items.Add(i.ToString());
            }
        }

        private int seconds;

        public event EventHandler SelectedChanged;
        /// <summary>
        /// 以秒计算的输出值
        /// </summary>
        public int Value
        {
            // Reads selected indices, not item text, so hours and minutes count as the index and
            // seconds as index × the seconds step. With the default step of 10, indices 1, 30, 2
            // give 3600 + 1800 + 20 = 5420.
            get
            {
                int h = cbxHour.SelectedIndex;
                int m = cbxMinute.SelectedIndex;
                int s = cbxSecond.SelectedIndex * SECONDS_STEP;
                seconds = h * 60 * 60 + m * 60 + s;
                return seconds;
            }
            // The input is first clamped to MIN_SECONDS..MAX_SECONDS. Anything at or below the
            // minimum selects 0 h 0 m and the first seconds item that reaches the minimum.
            set
            {
                seconds = value;
                if (seconds > MAX_SECONDS)
                {
                    seconds = MAX_SECONDS;
                }
                else if (seconds < MIN_SECONDS)
                {
                    seconds = MIN_SECONDS;
                }

                if (seconds <= MIN_SECONDS)
                {
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                    // With the default values this is (10 + 9) / 10 = 1, which selects the item
                    // "10".
                    cbxSecond.SelectedIndex = (MIN_SECONDS + SECONDS_STEP - 1) / SECONDS_STEP;
                    return;
                }

                int temp = seconds;
                int hour = temp / 60 / 60;
                cbxHour.SelectedIndex = hour;
                int remind_hour = temp - hour * 60 * 60;
                int minute = remind_hour / 60;
                // Minutes and seconds are held to their last item. After SetMax_Value(0, 5, 30), a
                // value of 400 gives minute 6, which is held to 5. It then gives second (400 −
                // 300) / 10 = 10, which is held to index 3, so the control shows 5 m 30 s.
                if (minute > cbxMinute.Items.Count - 1)
                {
                    minute = cbxMinute.Items.Count - 1;
                }
                cbxMinute.SelectedIndex = minute;
                // Leftover seconds are truncated to whole steps. For example, with the default step
                // 3725 becomes 1 h 2 m 0 s, and the 5 s is dropped.
                int second = (remind_hour - minute * 60) / SECONDS_STEP;
                if (second < 0)
                {
                    second = 0;
                }

                if (second > cbxSecond.Items.Count - 1)
                {
                    second = cbxSecond.Items.Count - 1;
                }

                cbxSecond.SelectedIndex = second;
            }
        }

        private void cbxHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This compares the item text with 24 whatever MAX_HOURS is. At hour 24, minutes and
            // seconds return to 0, and those assignments fire the other handlers, which raise
            // SelectedChanged again.
            if (!string.IsNullOrEmpty(cbxHour.Text) && Convert.ToInt16(cbxHour.Text) == 24)
            {
                cbxMinute.SelectedIndex = 0;
                cbxSecond.SelectedIndex = 0;
            }

            // Subscribers get the combo box that changed as sender, not this control.
            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

        private void cbxMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same check here sends any minute choice back to 0 while the hour is 24.
            if (!string.IsNullOrEmpty(cbxHour.Text) && Convert.ToInt16(cbxHour.Text) == 24)
            {
                cbxMinute.SelectedIndex = 0;
                cbxSecond.SelectedIndex = 0;
            }

            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

        private void cbxSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In the same way, a seconds choice made at hour 24 returns to 0.
            if (!string.IsNullOrEmpty(cbxHour.Text) && Convert.ToInt16(cbxHour.Text) == 24)
            {
                cbxMinute.SelectedIndex = 0;
                cbxSecond.SelectedIndex = 0;
            }
            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

    }
}
