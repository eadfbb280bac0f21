namespace LanroVel.Controls
{
    partial class DateTimePickerEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimePickerEx));
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.pbxShowPicker = new System.Windows.Forms.PictureBox();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.pboxTimeIcon = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlHours = new System.Windows.Forms.Panel();
            this.tlpHours = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMinutes = new System.Windows.Forms.Panel();
            this.tlpMinutes = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSeconds = new System.Windows.Forms.Panel();
            this.tlpSeconds = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTimeIcon)).BeginInit();
            this.pnlHours.SuspendLayout();
            this.pnlMinutes.SuspendLayout();
            this.pnlSeconds.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            resources.ApplyResources(this.monthCalendar, "monthCalendar");
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowTodayCircle = false;
            this.monthCalendar.VisibleChanged += new System.EventHandler(this.monthCalendar_VisibleChanged);
            // 
            // txtDisplay
            // 
            resources.ApplyResources(this.txtDisplay, "txtDisplay");
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Click += new System.EventHandler(this.pbxShowPicker_Click);
            this.txtDisplay.TextChanged += new System.EventHandler(this.txtDisplay_TextChanged);
            // 
            // pbxShowPicker
            // 
            resources.ApplyResources(this.pbxShowPicker, "pbxShowPicker");
            this.pbxShowPicker.Name = "pbxShowPicker";
            this.pbxShowPicker.TabStop = false;
            this.pbxShowPicker.Click += new System.EventHandler(this.pbxShowPicker_Click);
            this.pbxShowPicker.DoubleClick += new System.EventHandler(this.pbxShowPicker_Click);
            // 
            // txtHour
            // 
            resources.ApplyResources(this.txtHour, "txtHour");
            this.txtHour.Name = "txtHour";
            this.txtHour.Click += new System.EventHandler(this.txtHour_Click);
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // txtMinute
            // 
            resources.ApplyResources(this.txtMinute, "txtMinute");
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Click += new System.EventHandler(this.txtMinute_Click);
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // txtSecond
            // 
            resources.ApplyResources(this.txtSecond, "txtSecond");
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.Click += new System.EventHandler(this.txtSecond_Click);
            this.txtSecond.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // pboxTimeIcon
            // 
            resources.ApplyResources(this.pboxTimeIcon, "pboxTimeIcon");
            this.pboxTimeIcon.Name = "pboxTimeIcon";
            this.pboxTimeIcon.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlHours
            // 
            this.pnlHours.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHours.Controls.Add(this.tlpHours);
            resources.ApplyResources(this.pnlHours, "pnlHours");
            this.pnlHours.Name = "pnlHours";
            // 
            // tlpHours
            // 
            resources.ApplyResources(this.tlpHours, "tlpHours");
            this.tlpHours.Name = "tlpHours";
            this.tlpHours.TabStop = true;
            // 
            // pnlMinutes
            // 
            this.pnlMinutes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMinutes.Controls.Add(this.tlpMinutes);
            resources.ApplyResources(this.pnlMinutes, "pnlMinutes");
            this.pnlMinutes.Name = "pnlMinutes";
            // 
            // tlpMinutes
            // 
            resources.ApplyResources(this.tlpMinutes, "tlpMinutes");
            this.tlpMinutes.Name = "tlpMinutes";
            this.tlpMinutes.TabStop = true;
            // 
            // pnlSeconds
            // 
            this.pnlSeconds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSeconds.Controls.Add(this.tlpSeconds);
            resources.ApplyResources(this.pnlSeconds, "pnlSeconds");
            this.pnlSeconds.Name = "pnlSeconds";
            // 
            // tlpSeconds
            // 
            resources.ApplyResources(this.tlpSeconds, "tlpSeconds");
            this.tlpSeconds.Name = "tlpSeconds";
            this.tlpSeconds.TabStop = true;
            // 
            // DateTimePickerEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlSeconds);
            this.Controls.Add(this.pnlMinutes);
            this.Controls.Add(this.pnlHours);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSecond);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtMinute);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pboxTimeIcon);
            this.Controls.Add(this.pbxShowPicker);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.monthCalendar);
            this.Name = "DateTimePickerEx";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.DateTimePickerEx_Load);
            this.Leave += new System.EventHandler(this.DateTimePickerEx_Leave);
            this.Resize += new System.EventHandler(this.DateTimePickerEx_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTimeIcon)).EndInit();
            this.pnlHours.ResumeLayout(false);
            this.pnlMinutes.ResumeLayout(false);
            this.pnlSeconds.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.TextBox txtDisplay;
        private System.Windows.Forms.PictureBox pbxShowPicker;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMinute;
        private System.Windows.Forms.TextBox txtSecond;
        private System.Windows.Forms.PictureBox pboxTimeIcon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlHours;
        private System.Windows.Forms.TableLayoutPanel tlpHours;
        private System.Windows.Forms.Panel pnlMinutes;
        private System.Windows.Forms.TableLayoutPanel tlpMinutes;
        private System.Windows.Forms.Panel pnlSeconds;
        private System.Windows.Forms.TableLayoutPanel tlpSeconds;
    }
}
