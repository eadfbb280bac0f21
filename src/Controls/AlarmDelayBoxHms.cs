/*
 * Lets the user pick a delay as hours, minutes and seconds in steps of ten from three drop-down
 * lists. init fills the lists, setMax_Hours rebuilds them for a new hour limit, and the Value
 * getter turns the selected indexes into a count of ten-second units. The setter takes its input
 * as seconds, clamps it to 0..MAX_SECONDS and picks the hour, minute and ten-second item that
 * match it. When an hour item of 24 exists and is picked, minute and second reset to zero.
 */
using System;
using System.Windows.Forms;


    namespace LanroVel.Controls
    {
        

        public partial class AlarmDelayBoxHms : UserControl
        {
            int MAX_HOURS= 9;
            int MAX_SECONDS = 32400;//9*60*60
            int seconds;
            int MIN_SECONDS = 0;
            /// <summary>
            /// 带时、分、秒的设置延迟时间的控件
            /// </summary>
            public AlarmDelayBoxHms()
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
                // Clearing first keeps repeated calls from setMax_Hours from adding duplicate
                // items.
                cbxMinute.Items.Clear();
                cbxSecond.Items.Clear();

                // Kept in step with MAX_HOURS, e.g. 9 hours gives 32400.
                MAX_SECONDS = MAX_HOURS * 60 * 60;

                for (int i = 0; i <= MAX_HOURS; i++)
                {
                    cbxHour.Items.Add(i.ToString());
                }

                for (int i = 0; i <= 59; i++)
                {
                    cbxMinute.Items.Add(i.ToString());
                }
                // Six items 0, 10, ..., 50, so a second index times 10 gives the seconds.
                for (int i = 0; i <= 50; i = i + 10)
                {
                    cbxSecond.Items.Add(i.ToString());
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
                    int second = cbxSecond.SelectedIndex * 10;

                    // e.g. hour 1, minute 2 and second item 3 give 3600+120+30=3750, returned as
                    // 375.
                    seconds = hour * 60 * 60 + minute * 60 +second;

                    return seconds/10;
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
                    // Zero selects the first item of each list and skips the decomposition.
                    if (seconds == 0)
                    {
                        cbxHour.SelectedIndex = 0;
                        cbxMinute.SelectedIndex = 0;
                        cbxSecond.SelectedIndex = 0;
                        return;
                    }

                    int min = seconds;

                    int h = min / 60 / 60;
                    cbxHour.SelectedIndex = h;

                    int tempMin1 = min - h * 60 * 60;
                    int tempMin2 = tempMin1 / 60;

                    cbxMinute.SelectedIndex = tempMin2;

                    // Seconds left over inside the minute; for 3750 this is 30, giving item 3.
                    int tempMin3 = tempMin1 - tempMin2 * 60;

                    int tempSec = tempMin3 / 10;

                    //最大值
                    if (tempSec < 0)
                    {
                        tempSec = 0;
                    }
                    // Clamping keeps the index within the six items; leftover seconds are below
                    // 60, so the division yields at most 5.
                    if (tempSec > cbxSecond.Items.Count - 1)
                    {
                        tempSec = cbxSecond.Items.Count - 1;
                    }

                    cbxSecond.SelectedIndex = tempSec;


                }
            }

            private void Value_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                {
                    if (this.cbxHour.Text != null)
                    {
                        // Hour 24 only appears when setMax_Hours is 24 or more; conversion errors,
                        // such as empty text with nothing selected, are caught and ignored.
                        if (Convert.ToInt16(this.cbxHour.Text) == 24)
                        {
                            this.cbxMinute.SelectedIndex = 0;
                            this.cbxSecond.SelectedIndex = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
