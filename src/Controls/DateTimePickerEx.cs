/*
 * A compact date-and-time field that expands into a picker by changing its own height, from a
 * one-line display to a tall layout that shows the month calendar, the hour, minute and second
 * boxes and the OK button. The chosen value is held in currDateTime. It is rebuilt from the
 * calendar date and the three time boxes only when OK is pressed or Value is set, and the
 * read-only display is refreshed from it. Grids of clickable labels fill the time boxes. Leaving
 * the control collapses it, and changes to the display text are raised again as ETextChanged.
 */
using LanroVel.Consts;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    public partial class DateTimePickerEx : UserControl
    {
        /// <summary>
        /// Init must run after InitializeComponent because it positions controls the designer
        /// creates. closePicker then starts the control collapsed, with the calendar selection set
        /// to currDateTime.
        /// </summary>
        public DateTimePickerEx()
        {
            InitializeComponent();
            Init();
            closePicker();
        }

        /// <summary>
        /// Filled on Load with a query form found in the main form's container. When set, its
        /// lbDevice visibility is switched against the picker's state.
        /// </summary>
        private Form parentControl;
        /// <summary>
        /// True while the control is expanded; pbxShowPicker_Click branches on it to open or close.
        /// </summary>
        private bool pickerVisible = false;
        /// <summary>
        /// Gap in pixels between the calendar and the time row, and below the OK button when
        /// expanded.
        /// </summary>
        private const int PADDING_BOTTOM = 10;
        private const int PICKER_PADDING_RIGHT = 5;
        private const int DEFAULT_PICKER_PADDING = 5;

        /// <summary>
        /// Changes only through the Value setter or syncDateTime.
        /// </summary>
        private DateTime currDateTime = DateTime.Now;

        /// <summary>
        /// Seeds the time boxes from currDateTime and aligns the time row with the calendar's
        /// bottom. resetPickerBtnPos later adds the PADDING_BOTTOM gap.
        /// </summary>
        private void Init()
        {
            // The caption is translated only when a language is loaded; otherwise the designer
            // text stays.
            if (T.IsLanguageLoaded)
            {
                btnOk.Text = T._("确定");
            }
            txtHour.Text = currDateTime.Hour.ToString();
            txtMinute.Text = currDateTime.Minute.ToString();
            txtSecond.Text = currDateTime.Second.ToString();

            btnOk.Top = monthCalendar.Bottom;
            pboxTimeIcon.Top = btnOk.Top;
            txtHour.Top = btnOk.Top;
            txtMinute.Top = btnOk.Top;
            txtSecond.Top = btnOk.Top;
            label1.Top = btnOk.Top;
            label2.Top = btnOk.Top;

            // The grids are built once, here; a second call would add duplicate labels.
            initTimeText();
        }

        /// <summary>
        /// 生成时间选择框
        /// </summary>
        private void initTimeText()
        {
            // 24 labels, 0 to 23, added in ascending order so the table fills its cells in that
            // sequence.
            for (int i = 0; i < 24; i++)
            {
                Label lblHour = new Label();
                lblHour.Text = i.ToString();
                lblHour.TextAlign = ContentAlignment.MiddleCenter;
                lblHour.Dock = DockStyle.Fill;
                lblHour.Cursor = Cursors.Hand;
                lblHour.Click += new EventHandler(lblHour_Click);
                lblHour.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lblHour.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpHours.Controls.Add(lblHour);

            }
            // Steps of 5 give 12 labels (0, 5 … 55). Other minutes can still be typed into the
            // box.
            for (int i = 0; i < 60; i += 5)
            {
                Label lblMinute = new Label();
                lblMinute.Text = i.ToString();
                lblMinute.TextAlign = ContentAlignment.MiddleCenter;
                lblMinute.Dock = DockStyle.Fill;
                lblMinute.Cursor = Cursors.Hand;
                lblMinute.Click += new EventHandler(lblMinute_Click);
                lblMinute.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lblMinute.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpMinutes.Controls.Add(lblMinute);

            }
            // Steps of 10 give 6 labels (0, 10 … 50).
            for (int i = 0; i < 60; i += 10)
            {
                Label lblSecond = new Label();
                lblSecond.Text = i.ToString();
                lblSecond.TextAlign = ContentAlignment.MiddleCenter;
                lblSecond.Dock = DockStyle.Fill;
                lblSecond.Cursor = Cursors.Hand;
                lblSecond.Click += new EventHandler(lblSecond_Click);
                lblSecond.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lblSecond.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpSeconds.Controls.Add(lblSecond);

            }
        }
        /// <summary>
        /// Hover highlight shared by all three grids; MouseLeave restores the default control
        /// color.
        /// </summary>
        void lblTimePanel_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).BackColor = System.Drawing.Color.White;
        }
        void lblTimePanel_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = System.Windows.Forms.Control.DefaultBackColor;
        }
        /// <summary>
        /// 选择面板控件调整
        /// </summary>
        private void resetPickerBtnPos()
        {
            //修改选择面板的日历的位置
            monthCalendar.Left = (Width - monthCalendar.Width) / 2;
            // Places the whole time row one PADDING_BOTTOM below the centered calendar.
            int top = monthCalendar.Bottom + PADDING_BOTTOM;
            pboxTimeIcon.Top = top;
            txtHour.Top = top;
            txtMinute.Top = top;
            txtSecond.Top = top;
            btnOk.Top = top;
            label1.Top = top;
            label2.Top = top;

            // Each grid panel shares txtHour's left edge and ends exactly at the row's top (Top =
            // txtHour.Top - Height), so it opens upward over the calendar.
            pnlHours.Left = txtHour.Left;
            pnlMinutes.Left = txtHour.Left;
            pnlSeconds.Left = txtHour.Left;
            pnlHours.Top = txtHour.Top - pnlHours.Height;
            pnlMinutes.Top = txtHour.Top - pnlMinutes.Height;
            pnlSeconds.Top = txtHour.Top - pnlSeconds.Height;
        }

        /// <summary>
        /// Collapses to the same height as closePicker, but leaves pickerVisible and the calendar
        /// selection untouched. For example, a display Top of 3 and Height of 21 gives 27.
        /// </summary>
        public void UpdateUi() {
            this.Height = txtDisplay.Top * 2 + txtDisplay.Height;
            return;
        }

        #region 选择日期
        /// <summary>
        /// Wired to a click on the display box and to a click or double-click on the icon. lbDevice
        /// receives the state from before the toggle: hidden when opening, shown when closing. An
        /// exception from that step is ignored so the toggle still happens.
        /// </summary>
        private void pbxShowPicker_Click(object sender, EventArgs e)
        {
            try
            {
                if (parentControl != null && parentControl is LanroVel.Forms.Query.Base) {
                    ((LanroVel.Forms.Query.Base)parentControl).lbDevice.Visible = pickerVisible;
                }
            }
            catch (Exception ex) {
            }

            if (pickerVisible)
            {
                closePicker();
            }
            else
            {
                showPicker();
                // The public Click event fires only when the picker opens, with the original
                // sender.
                DateTimePickerEx_Click(sender, e);
            }

        }

        /// <summary>
        /// Refreshes the display from currDateTime and closes every grid before expanding.
        /// </summary>
        private void showPicker()
        {
            updateDisplay();
            pnlHours.Hide();
            pnlMinutes.Hide();
            pnlSeconds.Hide();
            // Centers the button vertically on the time row. A button 23 high beside a 21-high box
            // sits 1 pixel higher.
            btnOk.Top = txtHour.Top - (btnOk.Height - txtHour.Height) / 2;
            // The expanded height ends PADDING_BOTTOM below the OK button.
            this.Height = btnOk.Top + btnOk.Height + PADDING_BOTTOM;

            pickerVisible = true;
        }

        /// <summary>
        /// Resets the calendar to currDateTime, so a date clicked without pressing OK is dropped
        /// the next time the picker opens.
        /// </summary>
        private void closePicker()
        {
            //修改选择面板的选中日期
            monthCalendar.SelectionStart = currDateTime;
            this.Height = txtDisplay.Top * 2 + txtDisplay.Height;
            pickerVisible = false;
        }

        private void updateDisplay()
        {
            // Uses the shared format from Default.DateTimeFormat; the text change reaches
            // listeners through txtDisplay_TextChanged.
            txtDisplay.Text = currDateTime.ToString(Default.DateTimeFormat);
        }

        /// <summary>
        /// The setter takes effect at once, with no OK needed. It pushes the value into the
        /// calendar, time boxes and display, and refreshes the calendar's today date.
        /// </summary>
        public DateTime Value
        {
            get { return currDateTime; }
            set
            {
                currDateTime = value;
                monthCalendar.SelectionStart = value;
                monthCalendar.TodayDate = System.DateTime.Now;
                txtHour.Text = value.Hour.ToString();
                txtMinute.Text = value.Minute.ToString();
                txtSecond.Text = value.Second.ToString();
                updateDisplay();
            }
        }
        #endregion

        private void DateTimePickerEx_Resize(object sender, EventArgs e)
        {
            resetPickerBtnPos();
        }

        /// <summary>
        /// Shared by all three time boxes. Digits, backspace (8) and '.' pass through; every other
        /// key is swallowed.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.')
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clamps anything above 23 down to 23, so "30" becomes "23". Text that doesn't parse is
        /// left as it is. Writing Text raises this handler again, and the second pass changes
        /// nothing.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            int max = 23;
            TextBox txt = sender as TextBox;
            int value;
            if (int.TryParse(txt.Text, out value) && value > max)
            {
                txt.Text = max.ToString();
            }
        }

        /// <summary>
        /// Shared by the minute and second boxes; both clamp at 59.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            int max = 59;
            TextBox txt = sender as TextBox;
            int value;
            if (int.TryParse(txt.Text, out value) && value > max)
            {
                txt.Text = max.ToString();
            }
        }

        /// <summary>
        /// Commits first, then collapses; closePicker copies the new currDateTime back into the
        /// calendar.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            syncDateTime();
            closePicker();
        }

        /// <summary>
        /// Combines the calendar's date with the three boxes; hour 9, minute 5 and second 30 give
        /// that date at 09:05:30. If a box is empty or a conversion or construction throws,
        /// currDateTime and the display stay unchanged.
        /// </summary>
        private void syncDateTime()
        {
            try
            {
                DateTime dtDate = monthCalendar.SelectionStart.Date;
                int hour = Convert.ToInt32(txtHour.Text);
                int minute = Convert.ToInt32(txtMinute.Text);
                int second = Convert.ToInt32(txtSecond.Text);
                currDateTime = new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, hour, minute, second);
                updateDisplay();
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Toggles the hour grid and closes the other two, so at most one grid shows. SelectAll
        /// lets typed digits replace the old value.
        /// </summary>
        private void txtHour_Click(object sender, EventArgs e)
        {
            if (!this.pnlHours.Visible)
            {
                this.pnlHours.Show();
                txtHour.SelectAll();
            }
            else
            {
                this.pnlHours.Hide();
            }
            this.pnlMinutes.Hide();
            this.pnlSeconds.Hide();
        }

        /// <summary>
        /// Copying the label text into the box also runs the clamp handler.
        /// </summary>
        private void lblHour_Click(object sender, EventArgs e)
        {
            txtHour.Text = (sender as Label).Text;
            this.pnlHours.Hide();
        }

        /// <summary>
        /// Same toggle pattern as txtHour_Click, for minutes.
        /// </summary>
        private void txtMinute_Click(object sender, EventArgs e)
        {
            if (!this.pnlMinutes.Visible)
            {
                this.pnlMinutes.Show();
                txtMinute.SelectAll();
            }
            else
            {
                this.pnlMinutes.Hide();
            }
            this.pnlHours.Hide();
            this.pnlSeconds.Hide();
        }

        private void lblMinute_Click(object sender, EventArgs e)
        {
            txtMinute.Text = (sender as Label).Text;
            this.pnlMinutes.Hide();
        }

        /// <summary>
        /// Same toggle pattern as txtHour_Click, for seconds.
        /// </summary>
        private void txtSecond_Click(object sender, EventArgs e)
        {
            if (!this.pnlSeconds.Visible)
            {
                this.pnlSeconds.Show();
                txtSecond.SelectAll();
            }
            else
            {
                this.pnlSeconds.Hide();
            }
            this.pnlHours.Hide();
            this.pnlMinutes.Hide();
        }

        private void lblSecond_Click(object sender, EventArgs e)
        {
            txtSecond.Text = (sender as Label).Text;
            this.pnlSeconds.Hide();
        }

        //事件实现部分
        public event EventHandler ETextChanged;
        /// <summary>
        /// Raises ETextChanged again, with the display box as sender.
        /// </summary>
        private void txtDisplay_TextChanged(object sender, EventArgs e)
        {
            //当事件不为null时，引发事件
            if (ETextChanged != null)
                ETextChanged(sender, e);
        }

        /// <summary>
        /// Losing focus collapses the picker, which drops any unconfirmed calendar date.
        /// </summary>
        private void DateTimePickerEx_Leave(object sender, EventArgs e)
        {
            closePicker();
        }

        /// <summary>
        /// Raised from DateTimePickerEx_Click only when the picker opens, not on every click.
        /// </summary>
        public event EventHandler Click;      
        private void DateTimePickerEx_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Lays out the picker again whenever the calendar's visibility changes.
        /// </summary>
        private void monthCalendar_VisibleChanged(object sender, EventArgs e)
        {
            resetPickerBtnPos();
        }

        /// <summary>
        /// Walks the open forms for MainForm and keeps the last query form found in its
        /// pnlContainer. Any exception leaves parentControl as it was.
        /// </summary>
        private void DateTimePickerEx_Load(object sender, EventArgs e) {
            try
            {
                FormCollection fc = Application.OpenForms;
                foreach (Form form in fc)
                {
                    if (form is MainForm)
                    {
                        MainForm mf = (MainForm)form;
                        foreach (Control cont in mf.pnlContainer.Controls)
                        {
                            if (cont is LanroVel.Forms.Query.Base)
                            {
                                this.parentControl = (LanroVel.Forms.Query.Base)cont;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
            }
        }
    }
}
